/*
 * Fluent configuration for AssessmentCategory that matches its attributes: Id is the primary key
 * and is generated by the database on insert; fluent settings override annotations where they
 * differ.
 */
using SYNEMEX.Database.DAO.Components.AssessmentCategories.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.AssessmentCategories.Mapping
{
    public class AssessmentCategoryMap : EntityTypeConfiguration<AssessmentCategory>
    {
        public AssessmentCategoryMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
