using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse.Mapping
{
    /// <summary>
    /// A choice belongs to one interaction, found by assessment, interaction and item ids.
    /// </summary>
    public class dw_InteractionChoiceMap : EntityTypeConfiguration<dw_InteractionChoice>
    {
        public dw_InteractionChoiceMap()
        {
            HasRequired(t => t.Interaction)
                .WithMany(t => t.Choices)
                .HasForeignKey(t => new { t.DeployedAssessmentId, t.InteractionId, t.ItemId });
        }
    }
}
