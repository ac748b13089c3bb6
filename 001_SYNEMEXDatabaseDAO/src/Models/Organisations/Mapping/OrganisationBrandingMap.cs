/*
 * Entity Framework configuration for OrganisationBranding: Id is the primary key, and the database
 * generates its value on insert.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Organisations.Mapping
{
    public class OrganisationBrandingMap : EntityTypeConfiguration<OrganisationBranding>
    {
        public OrganisationBrandingMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
