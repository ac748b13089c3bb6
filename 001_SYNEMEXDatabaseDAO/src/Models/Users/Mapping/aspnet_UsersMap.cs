using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Users.Mapping
{
    /// <summary>
    /// Maps aspnet_Users onto the existing ASP.NET membership table of that name (no "ef_" prefix).
    /// </summary>
    public class aspnet_UsersMap : EntityTypeConfiguration<aspnet_Users>
    {
        public aspnet_UsersMap()
        {
            this.HasKey(t => t.UserId);
            this.Property(t => t.UserName).IsRequired().HasMaxLength(256);
            this.Property(t => t.LoweredUserName).IsRequired().HasMaxLength(256);
            this.Property(t => t.MobileAlias).HasMaxLength(16);
            this.HasRequired(t => t.aspnet_Applications).WithMany(t => t.aspnet_Users).HasForeignKey(d => d.ApplicationId);
            this.ToTable("aspnet_Users");
        }
    }
}
