/*
 * Maps placements owned by an organisation, keyed on Id plus OrganisationId, so a row is found
 * only by both values together.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

using SYNEMEX.Database.DAO.Models.Organisations;

namespace SYNEMEX.Database.DAO.Components.Organisations.Models.Mapping
{
    public class OrganisationPlacementMap : EntityTypeConfiguration<OrganisationPlacement>
    {
        public OrganisationPlacementMap()
        {
            // Primary Key
            HasKey(t => new { t.Id, t.OrganisationId });

            // Id comes from an identity column; OrganisationId must be set, because the required
            // relationship makes it non-nullable.
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Associations
            HasRequired(t => t.Organisation).WithMany(t => t.Placements).HasForeignKey(t => t.OrganisationId);
        }
    }
}
