/*
 * Configures Entity Framework so that dw_AllocatedAssessment.Users and
 * dw_User.AssessmentsAvailable are the two sides of one many-to-many relationship, stored in its
 * own join table.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Configuration;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse.Mapping
{
    public class dw_AllocatedAssessmentMap : EntityTypeConfiguration<dw_AllocatedAssessment>
    {
        public dw_AllocatedAssessmentMap()
        {

            HasMany(a => a.Users)
            .WithMany(a => a.AssessmentsAvailable)
            .Map(m =>
            {
                // Names the join table; Map sets no key column names, so Entity Framework names
                // those columns by convention.
                m.ToTable("ef_dw_AssessmentsDeployedToUsers");
            });
        }
    }
}
