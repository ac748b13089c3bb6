/*
 * Entity Framework mapping for Address. It sets a database-generated key and an optional profile
 * link through ProfileId, with no collection on the profile side. It also sets length limits on
 * the text columns and makes Line1 required.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Addresses.Models.Mapping
{
    public class AddressMap : EntityTypeConfiguration<Address>
    {
        public AddressMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            //pk/fk links
            this.HasOptional(t => t.Profile).WithMany().HasForeignKey(prof => prof.ProfileId);

            // Properties
            this.Property(t => t.Line1).IsRequired();
            // Line1 must be present and at most 200 characters, so EF validation rejects a null or
            // longer value on save.
            this.Property(t => t.Line1).HasMaxLength(200);
            this.Property(t => t.Line2).HasMaxLength(200);
            this.Property(t => t.Line3).HasMaxLength(200);
            this.Property(t => t.Town).HasMaxLength(200);
            this.Property(t => t.City).HasMaxLength(200);
            this.Property(t => t.Region).HasMaxLength(200);
            // Postcodes get half the limit of the other text columns.
            this.Property(t => t.PostCode).HasMaxLength(100);
            this.Property(t => t.Region).HasMaxLength(200);
        }
    }
}
