using System.Data.Entity.ModelConfiguration;

using SYNEMEX.Database.DAO.Components.Dashboards.Models;

namespace SYNEMEX.Database.DAO.Components.Dashboards.Configuration
{
    /// <summary>
    /// A widget may show one interaction, found by its interaction and question ids (ef_Widget).
    /// </summary>
    public class WidgetConfiguration : EntityTypeConfiguration<Widget>
    {
        public WidgetConfiguration()
        {
            HasOptional(t => t.Interaction)
                .WithMany(t => t.Widgets)
                .HasForeignKey(t => new { t.InteractionId, t.QuestionId });
        }
    }
}
