using System.Data.Entity.ModelConfiguration;

using SYNEMEX.Database.DAO.Components.Dashboards.Models;

namespace SYNEMEX.Database.DAO.Components.Dashboards.Configuration
{
    /// <summary>
    /// An interaction is keyed by its QTI interaction id within its question (ef_Interaction).
    /// </summary>
    public class InteractionConfiguration : EntityTypeConfiguration<Interaction>
    {
        public InteractionConfiguration()
        {
            HasKey(t => new { t.InteractionId, t.QuestionId });
        }
    }
}
