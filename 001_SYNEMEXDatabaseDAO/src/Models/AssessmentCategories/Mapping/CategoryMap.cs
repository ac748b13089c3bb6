/*
 * Entity Framework configuration for the Category class from the AssessmentCategories components
 * namespace: a database-generated Id key and a Name of at most 256 characters.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Components.AssessmentCategories.Models;

namespace SYNEMEX.Database.DAO.Models.AssessmentCategories.Mapping
{
    public class CategoryMap : EntityTypeConfiguration<Category>
    {
        public CategoryMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Properties
            this.Property(t => t.Name).HasMaxLength(256);
        }
    }
}
