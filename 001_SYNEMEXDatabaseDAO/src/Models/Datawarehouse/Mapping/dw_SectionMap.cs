using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse.Mapping
{
    /// <summary>
    /// A section is keyed within its deployed assessment; its part and parent section are found
    /// by the same assessment id.
    /// </summary>
    public class dw_SectionMap : EntityTypeConfiguration<dw_Section>
    {
        public dw_SectionMap()
        {
            HasKey(t => new { t.DeployedAssessmentId, t.Id });

            HasRequired(t => t.DeployedAssessment)
                .WithMany(t => t.Sections)
                .HasForeignKey(t => t.DeployedAssessmentId);

            HasRequired(t => t.Part)
                .WithMany(t => t.Sections)
                .HasForeignKey(t => new { t.DeployedAssessmentId, t.PartId });

            HasOptional(t => t.ParentSection)
                .WithMany(t => t.ChildSections)
                .HasForeignKey(t => new { t.DeployedAssessmentId, t.ParentSectionId });
        }
    }
}
