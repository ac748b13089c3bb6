/*
 * Configures TriggeredEmailTrigger for Entity Framework 6, keyed on TriggeredEmailTriggerId and
 * tied to exactly one TriggeredEmail, whose Triggers collection holds it.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Email.Models.Mapping
{
    public class TriggeredEmailTriggerMap : EntityTypeConfiguration<TriggeredEmailTrigger>
    {
        public TriggeredEmailTriggerMap()
        {
            // Primary Key
            this.HasKey(a => a.TriggeredEmailTriggerId);

            // Relationships
            this.HasRequired(a => a.TriggeredEmail)
                .WithMany(a => a.Triggers)
                .HasForeignKey(a => a.TriggeredEmailId);

            // This key is an identity column, so the database supplies it when a trigger row is
            // inserted.
            this.Property(a => a.TriggeredEmailTriggerId)
               .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
