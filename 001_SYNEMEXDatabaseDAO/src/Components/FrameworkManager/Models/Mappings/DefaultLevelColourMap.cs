/*
 * Entity Framework configuration for DefaultLevelColour, which pairs a level with a hex colour.
 * The key is generated by the database, and both the level and the colour must be supplied before
 * saving.
 */
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.FrameworkManager.Models.Mappings
{
    public class DefaultLevelColourMap : EntityTypeConfiguration<DefaultLevelColour>
    {
        public DefaultLevelColourMap()
        {
            // Primary Key
            HasKey(t => t.Id);

            // Table & Column Mappings
            Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            Property(t => t.Level).IsRequired();
            Property(t => t.HexColour).IsRequired();
        }
    }
}
