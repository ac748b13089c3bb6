/*
 * Gives mu_Evidence a two-part key of a database-generated Id plus AssessmentId. AssessmentId is
 * the required foreign key tying each evidence row to one mu_Assessment, which lists it in its
 * Evidence collection.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    public class mu_EvidenceMap : EntityTypeConfiguration<mu_Evidence>
    {
        public mu_EvidenceMap()
        {
            // Primary Key
            this.HasKey(t => new { t.Id, t.AssessmentId });

            // Relationships
            this.HasRequired(t => t.Assessment)
                .WithMany(t => t.Evidence)
                .HasForeignKey(t => t.AssessmentId);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
