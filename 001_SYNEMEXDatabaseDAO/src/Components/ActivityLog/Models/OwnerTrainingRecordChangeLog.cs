/*
 * Entity holding an owner id and a creation time, one row per logged entry.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.ActivityLog.Models
{
    public class OwnerTrainingRecordChangeLog
    {
        public Guid Id { get; set; }
        public Guid OwnerId { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
