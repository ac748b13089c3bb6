/*
 * Maps mu_AssessmentResult with a composite key of Id and AssessmentId. Id is database-generated.
 * AssessmentId is a required foreign key to an mu_Assessment, whose AssessmentResults collection
 * holds these rows, so a result always needs an assessment.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    public class mu_AssessmentResultMap : EntityTypeConfiguration<mu_AssessmentResult>
    {
        public mu_AssessmentResultMap()
        {
            // Primary Key
            this.HasKey(t => new { t.Id, t.AssessmentId });

            // Relationships
            this.HasRequired(t => t.Assessment)
                .WithMany(t => t.AssessmentResults)
                .HasForeignKey(t => t.AssessmentId);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
