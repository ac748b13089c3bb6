/*
 * Gives DeadlineExtension a composite key of Id, DeploymentAssessmentDeadlineId and UserId, with
 * Id generated by the database.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Rules.Models.Mapping
{
    public class DeadlineExtensionMap : EntityTypeConfiguration<DeadlineExtension>
    {
        public DeadlineExtensionMap()
        {
            // Entity Framework needs all three values to find or attach a row.
            HasKey(t => new {t.Id, t.DeploymentAssessmentDeadlineId, t.UserId});

            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
