/*
 * Configures the Entity Framework mapping for AssessmentSchedule: Id is the key and its values
 * come from the database on insert.
 */
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.AssessmentSchedule.Models.Mapping
{
    public class AssessmentScheduleMap : EntityTypeConfiguration<AssessmentSchedule>
    {
        public AssessmentScheduleMap()
        {
            // Primary key
            this.HasKey(t => new { t.Id });
            this.Property(t => t.Id).HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // The 500 and 20 character caps become the column sizes when the schema is built from
            // this model.
            this.Property(t => t.Name).HasMaxLength(500);
            this.Property(t => t.Reference).HasMaxLength(20);
        }
    }
}
