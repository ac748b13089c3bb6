/*
 * Configures how Entity Framework maps EmailAddress: Id is a database-generated identity key, each
 * address may belong to one Profile through ProfileId and appears in that profile's
 * EmailAddresses, and Email is required with at most 100 characters.
 */
using SYNEMEX.Database.DAO.Components.Email.Models;
using SYNEMEX.Database.DAO.Components.MyUsers.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Email.Models.Mapping
{
    public class EmailAddressMap : EntityTypeConfiguration<EmailAddress>
    {
        public EmailAddressMap()
            : base()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Identity Key
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

			// Relationships
			this.HasOptional(t => t.Profile)
				.WithMany(profile => profile.EmailAddresses)
				.HasForeignKey(email => email.ProfileId);

            // Properties
            // Table & Column Mappings
            this.Property(t => t.Email).IsRequired();
            // Both Email rules apply to the same property, so the two separate calls act like one
            // chained call.
            this.Property(t => t.Email)
              .HasMaxLength(100);

            

        }
    }
}
