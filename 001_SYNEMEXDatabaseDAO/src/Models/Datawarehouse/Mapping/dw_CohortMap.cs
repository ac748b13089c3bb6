/*
 * Configures the many-to-many relationship between cohorts and users.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse.Mapping
{
    /// <summary>
    /// Fluent configuration for the users in cohort link.
    /// </summary>
    public class dw_CohortMap : EntityTypeConfiguration<dw_Cohort>
    {
        public dw_CohortMap()
        {
            HasMany(a => a.Users)
            .WithMany(a => a.Cohorts)
            .Map(m =>
            {
                // Join rows are stored in ef_dw_UsersInCohort; no MapLeftKey or MapRightKey is
                // given, so the key columns keep Entity Framework's default names.
                m.ToTable("ef_dw_UsersInCohort");
            });
        }
    }
}
