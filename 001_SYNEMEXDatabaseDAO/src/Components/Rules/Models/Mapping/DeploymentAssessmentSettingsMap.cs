/*
 * Gives DeploymentAssessmentSettings a composite key of Id and DeploymentAssessmentId, with Id
 * generated by the database.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Rules.Models.Mapping
{
    public class DeploymentAssessmentSettingsMap : EntityTypeConfiguration<DeploymentAssessmentSettings>
    {
        public DeploymentAssessmentSettingsMap()
        {
            // No relationship is set here, so the DeploymentAssessment link follows Entity
            // Framework conventions.
            HasKey(t => new {t.Id, t.DeploymentAssessmentId});

            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
