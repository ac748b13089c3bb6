/*
 * Entity tying a deployment assessment to an allocated assessment, with an optional user or group
 * and a withdrawn flag.
 */
using System;
using System.ComponentModel;

namespace SYNEMEX.Database.DAO.Components.ActivityLog.Models
{
    public class AllocatedDeploymentAsssessment
    {
        public Guid Id { get; set; }

        public Guid DeploymentAssessmentId { get; set; }

        public int AllocatedAssessmentId { get; set; }

        public Guid? UserId { get; set; }

        public Guid? GroupId { get; set; }

        /// <summary>
        /// A new object still starts with Withdrawn null, because the attribute assigns nothing.
        /// </summary>
        [DefaultValue("false")]
        public bool? Withdrawn { get; set; }
    }
}
