/*
 * Entity Framework configuration for JoiningInstructionEmails. It sets Id as the
 * database-generated key. EmailFrequencyId and LinkedObjectId are plain columns here, with no
 * foreign-key relationship declared.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.EmailRecipients.Models.Mapping
{
    public class JoiningInstructionEmailsMap : EntityTypeConfiguration<JoiningInstructionEmails>
    {
        public JoiningInstructionEmailsMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

        }
    }
}
