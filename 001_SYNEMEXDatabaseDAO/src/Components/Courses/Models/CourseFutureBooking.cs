/*
 * Entity recording a user's booking onto a course for a date, with optional creator, creation time
 * and comment; course and user are plain Guids.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.Courses.Models
{
    public class CourseFutureBooking
    {
        public Guid Id { get; set; }
        public Guid CourseId { get; set; }
        public Guid UserId { get; set; }
        public DateTime BookingDate { get; set; }
        public Guid? CreatedBy { get; set; }


        public DateTime? CreatedOn { get; set; }

        public String Comment { get; set; }
    }
}
