/*
 * JobRole is a job role row in the JobRoles table, and implements ITrackedChanges. Properties
 * tagged [TrackChanges] are marked for change tracking. Id is tagged as the record id and Name as
 * the record name. Created, Updated, Creator, Updater and MasterId carry no tracking tag. Users
 * and Comment are [NotMapped], so they exist only in memory.
 */
using SYNEMEX.Database.DAO.Auditing;
using SYNEMEX.Database.DAO.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.JobRoles.Models
{
    [Table("JobRoles")]
    public class JobRole : ITrackedChanges
    {
        // sql relationships and enums.
        public enum JobRoleStatus
        {
            /// <summary>
            /// The status is stored as its integer value, so 0 is Active and 1 is Inactive.
            /// DefaultValueAttribute does not assign the property. A new JobRole is Active only
            /// because 0 is the enum's default value.
            /// </summary>
            Active = 0,
            Inactive = 1
        }

        public enum JobRoleRelationshipNames
        {
            JobRoleUser = 0
        }


        /// <summary>
        /// Id is nullable so an unsaved role can have no key. JobRoleMap marks it as identity, so
        /// the database fills it on insert.
        /// </summary>
        [TrackChangeRecordId]
        public Guid? Id { get; set; }

        [Display(Name = "Name")]
        [Required]
        [TrackChangeRecordName]
        [StringLength(75)]
        [TrackChanges]
        public String Name { get; set; }

        [TrackChanges]
        [StringLength(3000)]
        [Display(Name = "Description")]
        public String Description { get; set; }

        [StringLength(75)]
        [TrackChanges]
        [Display(Name = "Job Role Identifier")]
        public String JobRoleIdentifier { get; set; }

        [Display(Name = "Job Role Group")]
        [StringLength(75)]
        [TrackChanges]
        public String JobRoleGroup { get; set; }

        [TrackChanges]
        [Required]
        [Display(Name = "Job Role Status")]
        [DefaultValue(JobRoleStatus.Active)]
        public JobRoleStatus Status { get; set; }


        /// <summary>
        /// DateTime is a value type, so [Required] never fails here; an unset value is
        /// DateTime.MinValue.
        /// </summary>
        [Display(Name = "Date Created")]
        [Required]
        public DateTime Created { get; set; }

        [Display(Name = "Last Updated")]
        public DateTime? Updated { get; set; }

        [Required]
        [Display(Name = "Job Role Created By")]
        public Guid Creator { get; set; }

        [Display(Name = "Job Role Updated By")]
        public Guid Updater { get; set; }


        [TrackChanges]
        [Required]
        [Display(Name = "Organisation")]
        public Guid Organisation { get; set; }


        [TrackChanges]
        [DefaultValue(false)]
        public bool SingleOrg { get; set; }

        [TrackChanges]
        public bool IsMaster { get; set; }

        public Guid? MasterId { get; set; }

        /// <summary>
        /// Users is never loaded from this table. JobRoleUser rows point back to a role through
        /// JobRoleId.
        /// </summary>
        [NotMapped]
        [Display(Name = "Users")]
        public List<JobRoleUser> Users { get; set; }

        [NotMapped]
        public String Comment { get; set; }
    }
}
