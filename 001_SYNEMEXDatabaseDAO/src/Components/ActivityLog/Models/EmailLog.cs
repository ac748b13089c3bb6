/*
 * Entity logging one email event: its kind, the item involved, an optional link to an external
 * item, when it happened and whether it succeeded.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.ActivityLog.Models
{
    public class EmailLog
    {
        public enum EmailLogType
        {
            Registration,
            Deletion,
            Created,
            Integration,
            IntegrationUpdate
        }

        public enum Linked
        {
            WordPress
        }

        public Guid Id { get; set; }
        public EmailLogType LogType { get; set; }
        public Guid ItemId { get; set; }
        public string LinkedItemId { get; set; }
        /// <summary>
        /// Nullable, so it stays null when no linked item applies.
        /// </summary>
        public Linked? LinkedType { get; set; }
        public DateTime CreatedOn { get; set; }
        public bool Successful { get; set; }
    }
}
