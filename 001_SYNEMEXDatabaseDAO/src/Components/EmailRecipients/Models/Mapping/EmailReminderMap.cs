/*
 * Entity Framework configuration for EmailReminder. It sets Id as the key, generated by the
 * database on insert. The address, date and link columns are not configured here.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.EmailRecipients.Models.Mapping
{
    public class EmailReminderMap : EntityTypeConfiguration<EmailReminder>
    {
        public EmailReminderMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

        }
    }
}
