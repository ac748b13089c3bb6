/*
 * Entity Framework configuration for CompetencyCatalogue. The database generates the key on
 * insert, and both the catalogue link and the hex colour must be non-null before a save succeeds.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO
{
    public class CompetencyCatalogueMap : EntityTypeConfiguration<Components.FrameworkManager.Models.CompetencyCatalogue>
    {
        public CompetencyCatalogueMap()
        {
            // Primary Key
            HasKey(t => t.Id);

            // Table & Column Mappings
            Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            Property(t => t.CatalogueId)
              .IsRequired();
            Property(t => t.HexColour).IsRequired();
           

            
        }
    }
}
