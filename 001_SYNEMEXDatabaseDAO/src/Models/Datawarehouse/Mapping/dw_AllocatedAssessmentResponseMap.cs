/*
 * Tells Entity Framework that dw_AllocatedAssessmentResponse.VisibleTo and
 * dw_User.VisibleResponses form one many-to-many relationship, kept in the join table named below.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Configuration;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse.Mapping
{
    public class dw_AllocatedAssessmentResponseMap : EntityTypeConfiguration<dw_AllocatedAssessmentResponse>
    {
        public dw_AllocatedAssessmentResponseMap()
        {

            HasMany(a => a.VisibleTo)
            .WithMany(a => a.VisibleResponses)
            .Map(m =>
            {
                // Only the table name is set here; the key column names are left to Entity
                // Framework's conventions.
                m.ToTable("ef_dw_AllocatedAssessmentResponsesVisibleToUsers");
            });

        }
    }
}
