/*
 * Entity Framework configuration for ExtensionRule. It keys the entity on Id and has the database
 * generate that Id on insert.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Courses.Models.Mappings
{
    public class ExtensionRuleMap : EntityTypeConfiguration<ExtensionRule>
    {
        public ExtensionRuleMap()
        {
            // Primary Key
            this.HasKey(c => c.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
