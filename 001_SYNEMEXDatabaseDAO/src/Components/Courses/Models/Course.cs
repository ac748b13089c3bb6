/*
 * Defines the course entity stored in table cour_course. Attributes set each column name and flag
 * properties for the Auditing namespace: CourseId as the audit record id, Title as the record
 * name, and TrackChanges on the fields whose edits are followed. Comment is kept out of the table,
 * and equality compares only CourseId.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using SYNEMEX.Database.DAO.Interfaces;
using SYNEMEX.Database.DAO.Auditing;
using System.ComponentModel;

namespace SYNEMEX.Database.DAO.Components.Courses.Models
{
    [Table("cour_course")]
    public class Course : ITrackedChanges, IEquatable<Course>
    {
        [Column("courseId")]
        [TrackChangeRecordId()]
        public Guid CourseId { get; set; }

        [TrackChanges()]
        [TrackChangeRecordName()]
        [Required()]
        [Column("title")]
        public string Title { get; set; }

        [Column("description"), TrackChanges()]
        public string Description { get; set; }

        /// <summary>
        /// DefaultValue here and on Event and Status is System.ComponentModel metadata that Entity
        /// Framework does not apply, so new instances keep these strings null unless code sets
        /// them.
        /// </summary>
        [DefaultValue("Primary")]
        [Column("type")]
        public string Type { get; set; }

        [Column("level")]
        public string Level { get; set; }

        [Column("mandated")]
        public bool? Mandated { get; set; }

        [Column("originator")]
        public string Originator { get; set; }

        [DefaultValue("Courses")]
        [Column("Event")]
        public string Event { get; set; }


        [TrackChanges()]
        [Column("Abbreviation")]
        public string Abbreviation { get; set; }

        [TrackChanges()]
        [DefaultValue("Active")]
        [Column("status")]
        public string Status { get; set; }


        /// <summary>
        /// Code is filled in by the database as an identity on insert, so a value set before saving
        /// is not written.
        /// </summary>
        [Required()]
        [Column("code"), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Code { get; set; }

        
        [Column("expiryUnit"), TrackChanges()]
        public string ExpiryUnit { get; set; }

        [Column("expiryValue"), TrackChanges()]
        public int? ExpiryValue { get; set; }

        [TrackChanges()]
        [Column("maxExpiryUnit")]
        public string MaxExpiryUnit { get; set; }

        [Column("maxExpiryValue"), TrackChanges()]
        public int? MaxExpiryValue { get; set; }

 
        [Column("GroupName"), TrackChanges()]
        public string GroupName { get; set; }

        [TrackChanges()]
        [Column("ExpiryLimit")]
        public bool? ExpiryLimit { get; set; }


        [Column("AllowApiUpdate"), TrackChanges()]
        public bool? AllowApiUpdate { get; set; }

        [TrackChanges()]
        [Column("SubGroupName")]
        public string SubGroupName { get; set; }

  

        /// <summary>
        /// NotMapped keeps Comment out of cour_course, so it exists only on the in-memory object.
        /// </summary>
        [NotMapped]
        public string Comment { get; set; }

        public bool Equals(Course other)
        {
            // Two courses are equal when their CourseId strings match, whatever their other fields
            // hold.
            return (other.CourseId.ToString() == this.CourseId.ToString());
        }

    }
}
