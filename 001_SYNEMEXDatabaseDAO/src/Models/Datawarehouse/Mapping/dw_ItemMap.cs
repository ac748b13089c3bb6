using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse.Mapping
{
    /// <summary>
    /// An item is keyed within its deployed assessment and belongs to one section of it.
    /// </summary>
    public class dw_ItemMap : EntityTypeConfiguration<dw_Item>
    {
        public dw_ItemMap()
        {
            HasKey(t => new { t.DeployedAssessmentId, t.Id });

            HasRequired(t => t.DeployedAssessment)
                .WithMany(t => t.Items)
                .HasForeignKey(t => t.DeployedAssessmentId);

            HasRequired(t => t.Section)
                .WithMany(t => t.Items)
                .HasForeignKey(t => new { t.DeployedAssessmentId, t.SectionId });
        }
    }
}
