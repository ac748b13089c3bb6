/*
 * Entity Framework configuration for Competency, giving it a database-generated key plus length
 * and null rules for its columns.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO
{
    public class CompetencyMap : EntityTypeConfiguration<Components.FrameworkManager.Models.Competency>
    {
        public CompetencyMap()
        {
            // Primary Key
            HasKey(t => t.Id);

            // Table & Column Mappings
            Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            // Names are capped at 75 characters and descriptions at 800, and a null name fails the
            // save.
            Property(t => t.Name).HasMaxLength(75).IsRequired();
            Property(t => t.Description).HasMaxLength(800).IsOptional();
            Property(t => t.Category).IsOptional();
            Property(t => t.Framework).IsRequired();
            // Parent and relationship references are optional, so a competency may be saved with
            // neither set.
            Property(t => t.ParentId).IsOptional();
            Property(t => t.RelationshipId).IsOptional();
        }
    }
}
