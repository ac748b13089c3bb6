/*
 * Entity linking an Event to a course through EventId and CourseId. EventCourseMap keys it on Id
 * plus EventId and makes Event required.
 */
using SYNEMEX.Database.DAO.Components.Courses.Models;
using SYNEMEX.Database.DAO.Interfaces;
using SYNEMEX.Database.DAO.Models.Users;
using System;

namespace SYNEMEX.Database.DAO.Components.Events.Models
{
    public class EventCourse
    {
        public Guid? Id { get; set; }
        public Guid EventId { get; set; }
        public Guid CourseId { get; set; }

        public virtual Event Event { get; set; }
    }
}
