using SYNEMEX.Database.DAO.Models.Users;
using System;

namespace SYNEMEX.Database.DAO.Components.Rules.Models
{
    public class DeadlineExtension
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Extension applies to one user only.
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// virtual - only used when doing searching, otherwise will load all user data
        /// </summary>
        public virtual aspnet_Users User { get; set; }
        /// <summary>
        /// Replaces the parent deadline for this user while Active is true.
        /// </summary>
        public DateTime DeadlineDate { get; set; }

        public bool Active { get; set; }
        
        public Guid DeploymentAssessmentDeadlineId { get; set; }
        /// <summary>
        /// virtual - only used when doing searching, otherwise will load all profile data associated with the deployment
        /// </summary>
        public virtual DeploymentAssessmentDeadline DeploymentAssessmentDeadline { get; set; }
    }
}
