using System.Data.Entity.ModelConfiguration;

using SYNEMEX.Database.DAO.Components.Dashboards.Models;

namespace SYNEMEX.Database.DAO.Components.Dashboards.Configuration
{
    /// <summary>
    /// An option is keyed by its id, its interaction and the interaction version it belongs to
    /// (ef_InteractionOption).
    /// </summary>
    public class InteractionOptionConfiguration : EntityTypeConfiguration<InteractionOption>
    {
        public InteractionOptionConfiguration()
        {
            HasKey(t => new { t.Id, t.InteractionId, t.QuestionId, t.Version });

            HasRequired(t => t.Interaction)
                .WithMany(t => t.InteractionOptions)
                .HasForeignKey(t => new { t.InteractionId, t.QuestionId });
        }
    }
}
