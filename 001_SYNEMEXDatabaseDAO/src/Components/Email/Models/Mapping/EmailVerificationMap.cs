/*
 * Entity Framework configuration for EmailVerification. Id is the key and is database-generated,
 * and EmailToVerify gets two rules.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Email.Models.Mapping
{
    public class EmailVerificationMap : EntityTypeConfiguration<EmailVerification>
    {
        public EmailVerificationMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Both Property calls on EmailToVerify apply together, so the column is non-null and
            // capped at 100 characters.
            this.Property(t => t.EmailToVerify)
                .IsRequired();

            this.Property(t => t.EmailToVerify)
                .HasMaxLength(100);
        }
    }
}
