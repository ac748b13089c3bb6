/*
 * Tells Entity Framework how aspnet_PersonalizationPerUser maps to its table: Id is the key,
 * PageSettings is a required image column, and the links to a path and to a user are both
 * optional.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Users.Mapping
{
    /// <summary>
    /// Maps aspnet_PersonalizationPerUser onto the existing ASP.NET membership table of that name (no "ef_" prefix).
    /// </summary>
    public class aspnet_PersonalizationPerUserMap : EntityTypeConfiguration<aspnet_PersonalizationPerUser>
    {
        public aspnet_PersonalizationPerUserMap()
        {
            this.HasKey(t => t.Id);
            this.Property(t => t.PageSettings).IsRequired().HasColumnType("image");
            // Optional because PathId and UserId are nullable Guids; a row whose id is null has no
            // path or no user.
            this.HasOptional(t => t.aspnet_Paths).WithMany(t => t.aspnet_PersonalizationPerUser).HasForeignKey(d => d.PathId);
            this.HasOptional(t => t.aspnet_Users).WithMany(t => t.aspnet_PersonalizationPerUser).HasForeignKey(d => d.UserId);
            this.ToTable("aspnet_PersonalizationPerUser");
        }
    }
}
