/*
 * Configures Entity Framework's mapping for the DashboardUser link entity, giving it a three-part
 * composite key and tying each row to one required dashboard and one required user.
 */
using System.Data.Entity.ModelConfiguration;

using SYNEMEX.Database.DAO.Components.Dashboards.Models;
using SYNEMEX.Database.DAO.Models.Users;

namespace SYNEMEX.Database.DAO.Components.Dashboards.Mapping
{
    public class DashboardUserMap : EntityTypeConfiguration<DashboardUser>
    {
        public DashboardUserMap()
        {
            // Primary Key
            HasKey(t => new { t.Id, t.DashboardId, t.UserId });

            // Properties
            Property(t => t.Id).HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // Relationships
            HasRequired(t => t.Dashboard)
                .WithMany(t => t.Users)
                .HasForeignKey(t => t.DashboardId);

            // UserId must reference an existing user, and that user's Dashboards collection holds
            // these link rows.
            HasRequired(t => t.User)
                .WithMany(t => t.Dashboards)
                .HasForeignKey(t => t.UserId);
        }
    }
}
