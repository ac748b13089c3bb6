/*
 * Entity for one booked resource, linked to an event instance and a session attendance record,
 * typed as room, equipment or trainer, with a container resource id and an optional reservation
 * id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.EventManager.Domain
{
    /// <summary>
    /// A resource booked for an event, or for one of its sessions; table dbo.EventResources.
    /// </summary>
    public class EventResource
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public Guid EventInstanceId { get; set; }

        public virtual EventInstance EventInstance { get; set; }

        /// <summary>
        /// Non-nullable, so it holds Guid.Empty rather than null when not set.
        /// </summary>
        public Guid SessionAttendanceId { get; set; }

        public Guid ResourceId { get; set; }

        public ResourceType ResourceType { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid CreatedBy { get; set; }

        public Guid ContainerResourceId { get; set; }

        /// <summary>
        /// Nullable, so a resource can exist without a reservation.
        /// </summary>
        public Guid? ReservationId { get; set; }
    }
}
