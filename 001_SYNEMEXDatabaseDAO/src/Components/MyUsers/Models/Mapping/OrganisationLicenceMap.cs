/*
 * Entity Framework configuration for OrganisationLicence: a database-generated Id key and length
 * limits on LicenceValue and ExternalId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Models.MyUsers;

namespace SYNEMEX.Database.DAO.Components.MyUsers.Models.Mapping
{
    public class OrganisationLicenceMap : EntityTypeConfiguration<OrganisationLicence>
    {
        public OrganisationLicenceMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            // The database makes Id on insert; the entity receives it after saving.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Properties
            this.Property(t => t.LicenceValue).HasMaxLength(100);
            // ExternalId allows up to 255 characters, LicenceValue up to 100.
            this.Property(t => t.ExternalId).HasMaxLength(255);
        }
    }
}
