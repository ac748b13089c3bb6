/*
 * Gives StructureOrganisation a composite key of Id, StructureId and OrganisationId. Nothing else
 * is configured here.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.VLE.Mapping
{
    public class StructureOrganisationMap : EntityTypeConfiguration<StructureOrganisation>
    {
        public StructureOrganisationMap()
        {
            // Primary Key
            this.HasKey(t => new { t.Id, t.StructureId, t.OrganisationId });
        }
    }
}
