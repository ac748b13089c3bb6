/*
 * Event entity for scheduled events: name, start and end times, status, owner, course,
 * organisation and location. Its attributes drive validation limits and display labels, and the
 * Auditing attributes with ITrackedChanges mark which fields take part in change tracking.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using SYNEMEX.Database.DAO.Auditing;

namespace SYNEMEX.Database.DAO.Components.Events.Models
{
    public class Event : Interfaces.ITrackedChanges
    {
        public enum EventStatus
        {
            /// <summary>
            /// Status is stored as its integer value. Archived is 0, which is also the default
            /// value of the enum type.
            /// </summary>
            Archived = 0,

            Draft = 1,

            Live = 2,

            Cancelled = 3,
        }

        /// <summary>
        /// Id is nullable, so a new event holds no id until the database assigns one; EventMap
        /// marks it Identity. TrackChangeRecordId marks it as the record identifier for change
        /// tracking.
        /// </summary>
        [TrackChangeRecordId]
        public Guid? Id { get; set; }

        /// <summary>
        /// The 150 limit matches HasMaxLength(150) in EventMap. TrackChangeRecordName marks Name as
        /// the record's label in change tracking.
        /// </summary>
        [StringLength(150)]
        [TrackChanges]
        [TrackChangeRecordName]
        [Required]
        [Display(Name = "Event Name:")]
        public string Name { get; set; }

        /// <summary>
        /// Description, TimeZone and Url carry no TrackChanges attribute, so edits to them are not
        /// marked for tracking.
        /// </summary>
        [MaxLength(400)]
        [Display(Name = "Description:")]
        public string Description { get; set; }

        [TrackChanges]
        [Required]
        [DataType(DataType.DateTime)]
        [Display(Name = "Start Date/Time:")]
        public DateTimeOffset StartDateTime { get; set; }

        [Required]
        [TrackChanges]
        [Display(Name = "End Date/Time:")]
        [DataType(DataType.DateTime)]
        public DateTimeOffset EndDateTime { get; set; }

        [Display(Name = "Timezone:")]
        public string TimeZone { get; set; }

        /// <summary>
        /// DefaultValue only records Draft as metadata and does not assign the property. A newly
        /// constructed Event therefore has Status 0, Archived, until code sets it.
        /// </summary>
        [DefaultValue(EventStatus.Draft)]
        [Display(Name = "Current Status:")]
        [Required]
        [TrackChanges]
        public EventStatus Status { get; set; }

        [TrackChanges]
        [Display(Name = "Trainer:")]
        public Guid? EventOwner { get; set; }

        [TrackChanges]
        [Display(Name = "Course:")]
        public Guid? Course { get; set; }

        [TrackChanges]
        [Display(Name = "Organisation:")]
        [Required]
        public Guid Organisation { get; set; }

        [Display(Name = "Url:")]
        public string Url { get; set; }

        [TrackChanges]
        [Display(Name = "Region:")]
        public string Region { get; set; }

        [TrackChanges]
        [Display(Name = "Location:")]
        public string Location { get; set; }

        /// <summary>
        /// NotMapped keeps Comment out of the table, so its value exists only in memory.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string Comment { get; set; }

        public virtual ICollection<EventCourse> EventCourses { get; set; }

        public virtual ICollection<EventUser> EventUsers { get; set; }

        /// <summary>
        /// EventTypeId is nullable, so an event may have no EventType.
        /// </summary>
        public Nullable<Guid> EventTypeId { get; set; }

        public virtual EventType EventType { get; set; }
    }
}
