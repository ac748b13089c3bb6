/*
 * Gives StructureSco a composite key of StructureId and ScoId, so each ScoId appears only once per
 * structure. ScoId is limited to 400 characters.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.VLE.Mapping
{
    public class StructureScoMap : EntityTypeConfiguration<StructureSco>
    {
        public StructureScoMap()
        {
            // Primary Key
            this.HasKey(t => new { t.StructureId, t.ScoId });

            // Properties
            this.Property(t => t.ScoId).HasMaxLength(400);
        }
    }
}
