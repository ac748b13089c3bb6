using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Users.Mapping
{
    /// <summary>
    /// Maps aspnet_SchemaVersions onto the existing ASP.NET membership table of that name (no "ef_" prefix).
    /// </summary>
    public class aspnet_SchemaVersionsMap : EntityTypeConfiguration<aspnet_SchemaVersions>
    {
        public aspnet_SchemaVersionsMap()
        {
            this.HasKey(t => new { t.Feature, t.CompatibleSchemaVersion });
            this.Property(t => t.Feature).IsRequired().HasMaxLength(128);
            this.Property(t => t.CompatibleSchemaVersion).IsRequired().HasMaxLength(128);
            this.ToTable("aspnet_SchemaVersions");
        }
    }
}
