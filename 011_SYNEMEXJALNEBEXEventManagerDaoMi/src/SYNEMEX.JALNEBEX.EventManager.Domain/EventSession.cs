/*
 * Entity for one timed session of an event instance; the start and end times are nullable, so a
 * session can be stored without its slot.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.EventManager.Domain
{
    /// <summary>
    /// One session (date and time slot) of an event; table dbo.EventSessions.
    /// </summary>
    public class EventSession
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public DateTime? StartDateTime { get; set; }

        public DateTime? EndDateTime { get; set; }

        public DateTime? CreatedOn { get; set; }

        public Guid? CreatedBy { get; set; }

        /// <summary>
        /// Required link to the owning event instance, paired with the navigation property below.
        /// </summary>
        public Guid EventInstanceId { get; set; }

        public virtual EventInstance EventInstance { get; set; }
    }
}
