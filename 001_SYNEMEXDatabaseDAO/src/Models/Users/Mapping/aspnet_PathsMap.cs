using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Users.Mapping
{
    /// <summary>
    /// Maps aspnet_Paths onto the existing ASP.NET membership table of that name (no "ef_" prefix).
    /// </summary>
    public class aspnet_PathsMap : EntityTypeConfiguration<aspnet_Paths>
    {
        public aspnet_PathsMap()
        {
            this.HasKey(t => t.PathId);
            this.Property(t => t.Path).IsRequired().HasMaxLength(256);
            this.Property(t => t.LoweredPath).IsRequired().HasMaxLength(256);
            this.HasRequired(t => t.aspnet_Applications).WithMany(t => t.aspnet_Paths).HasForeignKey(d => d.ApplicationId);
            this.ToTable("aspnet_Paths");
        }
    }
}
