using System;

namespace SYNEMEX.JALNEBEX.MobileServices.Domain.Models
{
    /// <summary>
    /// Record of an inbox item (or part of one) sent to a user's device; table dbo.InBoxAudits.
    /// </summary>
    public class InBoxAudit
    {
        public enum InBoxPart
        {
            Header,
            Content
        }

        public Guid Id { get; set; }

        public Guid OrganisationId { get; set; }

        public Guid UserToBeSentTo { get; set; }

        public string DeviceToken { get; set; }

        public string HandlerType { get; set; }

        public string ItemType { get; set; }

        public Guid AuditedId { get; set; }

        public InBoxPart Part { get; set; }

        public string Data { get; set; }

        public DateTime TimeSent { get; set; }

        public DateTime CreatedAt { get; set; }
    }
}
