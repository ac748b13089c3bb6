/*
 * Fluent configuration for AllocatedAssessmentCategory that repeats its Key and DatabaseGenerated
 * attributes: Id is the key and the database fills it on insert; fluent settings win wherever the
 * two differ.
 */
using SYNEMEX.Database.DAO.Components.AssessmentCategories.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.AssessmentCategories.Mapping
{
    public class AllocatedAssessmentCategoryMap : EntityTypeConfiguration<AllocatedAssessmentCategory>
    {
        public AllocatedAssessmentCategoryMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
