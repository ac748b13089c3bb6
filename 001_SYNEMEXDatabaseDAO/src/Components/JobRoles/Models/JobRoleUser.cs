/*
 * JobRoleUser is a link row in the JobRoleUser table that pairs a user's Guid with a job role.
 * JobRoleId is the foreign key behind the JobRole navigation.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.JobRoles.Models
{
    [Table("JobRoleUser")]
    public class JobRoleUser
    {
        public Guid? Id { get; set; }

        public Guid UserId { get; set; }


        public Guid JobRoleId { get; set; }


        [ForeignKey("JobRoleId")]
        public virtual JobRole JobRole { get; set; }



        public DateTime Created { get; set; }
    }
}
