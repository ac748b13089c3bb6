/*
 * Maps mu_PodAssessmentResults to a table keyed by Id, with Id generated by the database on
 * insert, so an Id set on a new object before saving is not used.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    public class mu_PodAssessmentResultsMap : EntityTypeConfiguration<mu_PodAssessmentResults>
    {
        public mu_PodAssessmentResultsMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
