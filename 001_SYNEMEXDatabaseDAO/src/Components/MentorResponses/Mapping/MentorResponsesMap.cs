/*
 * Configures Entity Framework for MentorResponses: the key is the pair MentorId and
 * AllocatedResponseId, each row needs a Mentor user, and the Student user is linked through
 * StudentId.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.MentorResponses.Mapping
{
    public class MentorResponsesMap : EntityTypeConfiguration<
      MentorResponses>
    {
        public MentorResponsesMap()
            : base()
        {
            // Primary Key
            this.HasKey(t => new { t.MentorId, t.AllocatedResponseId });

            // Relationships
            this.HasRequired(t => t.Mentor)
                .WithMany(t => t.MentorResponsesMentor)
                .HasForeignKey(t => t.MentorId);

            // Optional, matching the nullable StudentId, so a row may have no student.
            this.HasOptional(t => t.Student)
                .WithMany(t => t.MentorResponsesStudent)
                .HasForeignKey(t => t.StudentId);

        }
    }
}
