using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Users.Mapping
{
    /// <summary>
    /// Maps aspnet_PersonalizationAllUsers onto the existing ASP.NET membership table of that name (no "ef_" prefix).
    /// </summary>
    public class aspnet_PersonalizationAllUsersMap : EntityTypeConfiguration<aspnet_PersonalizationAllUsers>
    {
        public aspnet_PersonalizationAllUsersMap()
        {
            this.HasKey(t => t.PathId);
            this.Property(t => t.PathId).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.PageSettings).IsRequired().HasColumnType("image");
            this.HasRequired(t => t.aspnet_Paths).WithOptional(t => t.aspnet_PersonalizationAllUsers);
            this.ToTable("aspnet_PersonalizationAllUsers");
        }
    }
}
