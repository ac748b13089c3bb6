/*
 * Entity Framework mapping for AllocatedDeploymentAsssessment, keyed on an Id that the database
 * generates.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using SYNEMEX.Database.DAO.Components.ActivityLog.Models;

namespace SYNEMEX.Database.DAO.Components.ActivityLog.Models.Mapping
{
    public class AllocatedDeploymentAsssessmentMap : EntityTypeConfiguration<AllocatedDeploymentAsssessment>
    {
        public AllocatedDeploymentAsssessmentMap()
        {
            this.HasKey(t => t.Id);
            // An Id set in code before the insert is not sent, and the database's value replaces
            // it after saving.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
