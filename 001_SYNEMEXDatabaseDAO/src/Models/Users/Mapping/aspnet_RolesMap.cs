/*
 * Tells Entity Framework how aspnet_Roles maps to its table: its key, name lengths, the required
 * application link, and role membership held in a join table.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Users.Mapping
{
    /// <summary>
    /// Maps aspnet_Roles onto the existing ASP.NET membership table of that name (no "ef_" prefix).
    /// </summary>
    public class aspnet_RolesMap : EntityTypeConfiguration<aspnet_Roles>
    {
        public aspnet_RolesMap()
        {
            this.HasKey(t => t.RoleId);
            this.Property(t => t.RoleName).IsRequired().HasMaxLength(256);
            this.Property(t => t.LoweredRoleName).IsRequired().HasMaxLength(256);
            this.Property(t => t.Description).HasMaxLength(256);
            // Many-to-many between roles and users, stored in aspnet_UsersInRoles. RoleId is the
            // left key because this side is roles, and UserId is the right key. Adding a user to
            // Users writes a join row on save.
            this.HasMany(t => t.Users).WithMany(t => t.aspnet_Roles).Map(m =>
                {
                    m.ToTable("aspnet_UsersInRoles");
                    m.MapLeftKey("RoleId");
                    m.MapRightKey("UserId");
                });
            // Each role belongs to one application through ApplicationId.
            this.HasRequired(t => t.aspnet_Applications).WithMany(t => t.aspnet_Roles).HasForeignKey(d => d.ApplicationId);
            this.ToTable("aspnet_Roles");
        }
    }
}
