/*
 * Entity for one logged change to an evidence record: its type, before and after values, reason,
 * and who made it and when.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.ActivityLog.Models
{
    public class TrainingRecordChange
    {
        public Guid Id { get; set; }
        public Guid EvidenceRecordGuidId { get; set; }
        public string DevelopmentKey { get; set; }
        /// <summary>
        /// Nullable Guid and bool fields map to optional columns, while the non-nullable Id,
        /// EvidenceRecordGuidId and CreatedOn are always stored.
        /// </summary>
        public Guid? OrganisationId { get; set; }
        public Guid? UserId { get; set; }
        public string Type { get; set; }
        public Guid? CourseId { get; set; }
        public string BeforeValue { get; set; }
        public string AfterValue { get; set; }
        public string Reason { get; set; }
        public bool? Api { get; set; }
        public Guid? CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
