/*
 * Tells Entity Framework that mu_Assessment rows are keyed by Id and that the database generates
 * Id as an identity, so inserts omit it and read the stored value back.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    public class mu_AssessmentMap : EntityTypeConfiguration<mu_Assessment>
    {
        public mu_AssessmentMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
