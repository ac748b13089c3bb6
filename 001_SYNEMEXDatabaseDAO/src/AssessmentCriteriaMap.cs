/*
 * Configures how Entity Framework maps AssessmentCriteria rows. The key is generated by the
 * database, and the competency, level, text and update columns are required. Each criterion has a
 * required link to one Competency, whose AssessmentCriterias collection holds the other side.
 */
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO
{
    public class AssessmentCriteriaMap : EntityTypeConfiguration<AssessmentCriteria>
    {
        public AssessmentCriteriaMap()
        {
            // Primary Key
            HasKey(t => t.Id);

            Property(t => t.Id)
              .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            Property(t => t.CompetencyId).IsRequired();
            // The template link may stay null, so a criterion can be saved without any assessment
            // template.
            Property(t => t.AssessmentTemplateId).IsOptional();
            Property(t => t.Level).IsRequired();
            Property(t => t.Text).HasMaxLength(800).IsRequired();
            Property(t => t.Updated).IsRequired();


            // Relationships
            HasRequired(t => t.Competency)
                .WithMany(t => t.AssessmentCriterias)
                .HasForeignKey(a => a.CompetencyId);
        }
    }
}
