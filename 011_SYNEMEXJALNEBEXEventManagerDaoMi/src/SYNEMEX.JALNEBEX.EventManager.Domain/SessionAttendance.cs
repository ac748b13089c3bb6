/*
 * Entity recording one attendee at one event session, with a numeric status, notes, who created it
 * and when, an optional pass result and an integration id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.EventManager.Domain
{
    /// <summary>
    /// The attendance of one person at one event session; table dbo.SessionAttendances.
    /// </summary>
    public class SessionAttendance
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public Guid EventSessionId { get; set; }

        public virtual EventSession EventSession { get; set; }

        public Guid Attendee { get; set; }

        /// <summary>
        /// A plain int whose values are not defined in this type.
        /// </summary>
        public int Status { get; set; }

        public string Notes { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Nullable, so passed, failed and no result are three distinct states.
        /// </summary>
        public bool? Passed { get; set; }

        public Guid IntegrationId { get; set; }
    }
}
