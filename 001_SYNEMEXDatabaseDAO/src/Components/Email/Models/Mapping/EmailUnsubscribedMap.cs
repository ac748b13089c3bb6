/*
 * Entity Framework configuration for EmailUnsubscribed. Id is the key and is database-generated,
 * so EF leaves it out of the insert and reads the stored value back.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Email.Models.Mapping
{
    public class EmailUnsubscribedMap : EntityTypeConfiguration<EmailUnsubscribed>
    {
        public EmailUnsubscribedMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
