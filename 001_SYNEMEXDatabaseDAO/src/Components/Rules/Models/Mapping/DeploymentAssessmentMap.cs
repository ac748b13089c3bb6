/*
 * Configures DeploymentAssessment with a composite key of Id and DeploymentProfileId, and a
 * required link to its DeploymentProfile.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Rules.Models.Mapping
{
    public class DeploymentAssessmentMap : EntityTypeConfiguration<DeploymentAssessment>
    {
        public DeploymentAssessmentMap()
        {
            HasKey(t => new {t.Id, t.DeploymentProfileId });

            // Required means every assessment must carry a profile id; the profile's
            // DeploymentAssessments collection is the other side of this link.
            HasRequired(t => t.DeploymentProfile).WithMany(t => t.DeploymentAssessments).HasForeignKey(t => t.DeploymentProfileId);

            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
