/*
 * Gives ReportRole a composite key of ReportId and RoleId, so each report and role pair can appear
 * only once.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.SSRS.Models.Mapping
{
    public class ReportRoleMap : EntityTypeConfiguration<ReportRole>
    {
        public ReportRoleMap()
        {
            // Primary Key
            this.HasKey(t => new { t.ReportId, t.RoleId });
        }
    }
}
