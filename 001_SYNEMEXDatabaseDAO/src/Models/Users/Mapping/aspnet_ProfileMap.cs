using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Users.Mapping
{
    /// <summary>
    /// Maps aspnet_Profile onto the existing table of that name (no "ef_" prefix); a user has one
    /// row per profile property, and the rows go with the user.
    /// </summary>
    public class aspnet_ProfileMap : EntityTypeConfiguration<aspnet_Profile>
    {
        public aspnet_ProfileMap()
        {
            this.HasKey(t => new { t.UserId, t.PropertyName });
            this.Property(t => t.PropertyName).IsRequired().HasMaxLength(256);
            this.Property(t => t.PropertyValueString).HasColumnType("ntext");
            this.Property(t => t.PropertyValueBinary).HasColumnType("image");
            this.HasRequired(t => t.aspnet_Users).WithMany(t => t.ProfileProperties).HasForeignKey(t => t.UserId).WillCascadeOnDelete(true);
            this.ToTable("aspnet_Profile");
        }
    }
}
