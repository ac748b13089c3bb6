using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.JobRoles.Models
{
    /// <summary>
    /// Type says what ObjectId points at; Course (0) is the only value defined.
    /// </summary>
    [Table("Requirements")]
    public class Requirement
    {
        public enum RequirementTypes
        {
            Course = 0
        }

        /// <summary>
        /// Nullable so new requirements can be saved before the database assigns the id.
        /// </summary>
        public Guid? Id { get; set; }

        /// <summary>
        /// The job role the requirement belongs to.
        /// </summary>
        public JobRole JobRole { get; set; }

        /// <summary>
        /// the identifier of the job role.
        /// </summary>
        public Guid JobRoleId { get; set; }

        /// <summary>
        /// The id of the course
        /// </summary>
        public Guid ObjectId { get; set; }

        /// <summary>
        /// The object type: currently - 0 = course
        /// </summary>
        public RequirementTypes Type { get; set; }


        // gen. fields

        public DateTime Created { get; set; }
    }
}
