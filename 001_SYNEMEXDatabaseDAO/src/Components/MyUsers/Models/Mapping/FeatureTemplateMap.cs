/*
 * Entity Framework configuration for FeatureTemplate: a database-generated Id key and length
 * limits on its two text columns.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Models.MyUsers;

namespace SYNEMEX.Database.DAO.Components.MyUsers.Models.Mapping
{
    public class FeatureTemplateMap : EntityTypeConfiguration<FeatureTemplate>
    {
        public FeatureTemplateMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            // The database supplies Id on insert.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Properties
            this.Property(t => t.Name).HasMaxLength(75);
            // Description may hold up to 800 characters, Name up to 75.
            this.Property(t => t.Description).HasMaxLength(800);
        }
    }
}
