using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Users.Mapping
{
    /// <summary>
    /// Maps aspnet_Applications onto the existing ASP.NET membership table of that name (no "ef_" prefix).
    /// </summary>
    public class aspnet_ApplicationsMap : EntityTypeConfiguration<aspnet_Applications>
    {
        public aspnet_ApplicationsMap()
        {
            this.HasKey(t => t.ApplicationId);
            this.Property(t => t.ApplicationName).IsRequired().HasMaxLength(256);
            this.Property(t => t.LoweredApplicationName).IsRequired().HasMaxLength(256);
            this.Property(t => t.Description).HasMaxLength(256);
            this.ToTable("aspnet_Applications");
        }
    }
}
