/*
 * Configures the Entity Framework mapping for AutomatedReport: its key, an optional dashboard
 * link, the recipient collection and a required last editor.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Components.AutomatedReporting.Models;
using SYNEMEX.Database.DAO.Components.Dashboards.Models;
using SYNEMEX.Database.DAO.Models.Users;

namespace SYNEMEX.Database.DAO.Components.AutomatedReporting.Mappings
{
    public class AutomatedReportManagerMap : EntityTypeConfiguration<Models.AutomatedReport>
    {
        /// <summary>
        /// Relationship optionality follows the key types: nullable DashboardId and ReportId allow
        /// unlinked rows, while non-nullable LastEditedUserId makes an editor mandatory; WithMany()
        /// adds no navigation back from Dashboard or aspnet_Users.
        /// </summary>
        public AutomatedReportManagerMap()
        {
            // Primary Key
            HasKey(t => t.Id);

            // The database supplies Id when a row is inserted.
            Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // FK R/S for Dashboard
            HasOptional(c => c.Dashboard)
                .WithMany()
                .HasForeignKey(r => r.DashboardId);

            // FK R/S for ReportRecipient
            HasMany(r => r.Recipients)
                .WithOptional()
                .HasForeignKey(r => r.ReportId);

            // FK R/S for LastEditedBy
            HasRequired(c => c.LastEditedBy)
                .WithMany()
                .HasForeignKey(r => r.LastEditedUserId);

        }
    }
}
