/*
 * Maps AssessmentScheduleUser as the link between an assessment schedule and a user; each row
 * points to one of each, and both sides list it in their collections.
 */
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.AssessmentSchedule.Models.Mapping {
    public class AssessmentScheduleUserMap : EntityTypeConfiguration<AssessmentScheduleUser> {
        public AssessmentScheduleUserMap() {
            // Primary key
            this.HasKey(t => new { t.Id, t.AssessmentScheduleId, t.UserId });
            // Id is store-generated and is part of the key with both foreign keys, so one schedule
            // and user pair can appear in several rows that have different Id values.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);
           
            // Relationships
            this.HasRequired(t => t.AssessmentSchedule)
                .WithMany(t => t.Users)
                .HasForeignKey(t => t.AssessmentScheduleId);
            // HasRequired makes UserId non-nullable, so a link cannot be saved without a user.
            this.HasRequired(t => t.User)
                .WithMany(t => t.AssessmentSchedules)
                .HasForeignKey(t => t.UserId);
        }
    }
}
