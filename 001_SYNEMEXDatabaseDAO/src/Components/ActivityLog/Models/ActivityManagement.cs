/*
 * Entity recording one management event: its kind, the item it concerns, and when it was created.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.ActivityLog.Models
{
    public class ActivityManagement
    {
        /// <summary>
        /// Implicit values 0 to 4 follow declaration order, so inserting a member renumbers the
        /// later ones.
        /// </summary>
        public enum ActivityManagementLogType
        {
            GroupStartDate,
            GroupEndDate,
            DeadlinePassed,
            AssessmentDeployed,
            AssessmentWithdrawn
        }
        public Guid Id { get; set; }
        public Guid ItemId { get; set; }
        public ActivityManagementLogType LogType { get; set; }
        public DateTime Created { get; set; }
    }
}
