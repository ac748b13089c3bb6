/*
 * Configures DeploymentGroup with a composite key of Id and DeploymentProfileId, and a required
 * link to its DeploymentProfile.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Rules.Models.Mapping
{
    public class DeploymentGroupMap : EntityTypeConfiguration<DeploymentGroup>
    {
        public DeploymentGroupMap()
        {
            HasKey(t => new {t.Id, t.DeploymentProfileId});

            // Every group must carry a profile id; the profile's DeploymentGroups collection lists
            // the groups from the other side.
            HasRequired(t => t.DeploymentProfile).WithMany(t => t.DeploymentGroups).HasForeignKey(t => t.DeploymentProfileId);

            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
