/*
 * Configures the join entity that links an interaction choice to an interaction mapping through a
 * five-part key and two required relationships.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse.Mapping
{
    /// <summary>
    /// Links a choice to a response mapping of the same interaction (ef_dw_InteractionChoiceInteractionMapping).
    /// </summary>
    public class dw_InteractionChoiceInteractionMappingMap : EntityTypeConfiguration<dw_InteractionChoiceInteractionMapping>
    {
        public dw_InteractionChoiceInteractionMappingMap()
        {
            // All five columns form the key, so a given choice can be joined to a given mapping
            // only once.
            HasKey(t => new { t.DeployedAssessmentId, t.InteractionId, t.ItemId, t.ChoiceId, t.MappingId });

            Property(t => t.ItemId).HasMaxLength(100);
            Property(t => t.ChoiceId).HasMaxLength(100);
            Property(t => t.MappingId).HasMaxLength(100);

            // Entity Framework pairs these columns by position with the choice's key, so their
            // order must follow that key's column order.
            HasRequired(t => t.Choice)
                .WithMany(t => t.ChoiceMapping)
                .HasForeignKey(t => new { t.DeployedAssessmentId, t.InteractionId, t.ChoiceId, t.ItemId });

            // Reuses the assessment, interaction and item columns of the choice link, so both ends
            // must belong to the same item.
            HasRequired(t => t.Mapping)
                .WithMany(t => t.ChoiceMapping)
                .HasForeignKey(t => new { t.DeployedAssessmentId, t.InteractionId, t.MappingId, t.ItemId });
        }
    }
}
