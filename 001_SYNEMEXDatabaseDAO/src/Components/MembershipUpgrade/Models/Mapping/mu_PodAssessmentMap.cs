using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    /// <summary>
    /// Maps to dbo.ef_mu_PodAssessment with a database-generated key.
    /// </summary>
    public class mu_PodAssessmentMap : EntityTypeConfiguration<mu_PodAssessment>
    {
        public mu_PodAssessmentMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Table & Column Mappings
            this.ToTable("ef_mu_PodAssessment", "dbo");

            // Identity
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
