/*
 * Maps a user's deadline in an assessment schedule for Entity Framework: a composite key of Id,
 * schedule id and user id, three required parent links and a required Deadline value.
 */
using SYNEMEX.Database.DAO.Components.AssessmentSchedule.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.AssessmentSchedule.Models.Mapping
{
    public class AssessmentScheduleUserDeadlineMap : EntityTypeConfiguration<AssessmentScheduleUserDeadline>
    {
        public AssessmentScheduleUserDeadlineMap()
        {
            // Primary Key
            this.HasKey(t => new { t.Id, t.AssessmentScheduleId, t.UserId });

            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Relationships
            this.HasRequired(t => t.AssessmentScheduleUser)
                .WithMany(t => t.Deadlines)
                .HasForeignKey(t => new { t.AssessmentScheduleUserId, t.AssessmentScheduleId, t.UserId });

            // AssessmentScheduleId and UserId also belong to the composite foreign key to the
            // schedule user above, whose order must follow that entity's own key, so a deadline's
            // schedule and user always agree with its schedule user.
            this.HasRequired(t => t.AssessmentSchedule)
                .WithMany(t => t.Deadlines)
                .HasForeignKey(t => t.AssessmentScheduleId);

            this.HasRequired(t => t.User)
                .WithMany(t => t.AssessmentScheduleDeadlines)
                .HasForeignKey(t => t.UserId);

            // Properties
            this.Property(t => t.Deadline).IsRequired();
        }
    }
}
