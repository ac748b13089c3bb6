/*
 * Entity Framework configuration for EventCourse. It sets a composite key of Id and EventId and a
 * required Event whose EventCourses collection holds each link. CourseId has no relationship
 * declared here.
 */
using SYNEMEX.Database.DAO.Components.Courses.Models;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Events.Models.Mappings
{
    public class EventCourseMap : EntityTypeConfiguration<EventCourse>
    {
        public EventCourseMap()
        {
            // Keys
            this.HasKey(t => new { t.Id, t.EventId });
            // Relationships
            this.HasRequired(t => t.Event)
                .WithMany(t => t.EventCourses)
                .HasForeignKey(t => t.EventId);
        }
    }
}
