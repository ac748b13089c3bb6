/*
 * Entity for a booking onto an event instance, holding its approval status, individual or group
 * type, a linked object id, the creator, a cost code and cost, and an optional group booking id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.EventManager.Domain
{
    /// <summary>
    /// A booking of a delegate onto an event; table dbo.EventBookings.
    /// </summary>
    public class EventBooking
    {
        /// <summary>
        /// EF stores an enum by its number, so the order Pending, Approved, Rejected fixes what
        /// existing rows mean.
        /// </summary>
        public enum BookingStatus
        {
            Pending,
            Approved,
            Rejected
        }

        public enum BookingType
        {
            Individual,
            Group
        }

        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public Guid DelegateId { get; set; }

        public Guid EventInstanceId { get; set; }

        public virtual EventInstance EventInstance { get; set; }

        public BookingStatus Status { get; set; }

        public BookingType Type { get; set; }

        public Guid LinkedObjectId { get; set; }

        public Guid CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Nullable, so a booking can have no group booking id.
        /// </summary>
        public Guid? GroupBookingId { get; set; }

        public string CostCode { get; set; }

        /// <summary>
        /// decimal keeps money amounts free of binary rounding.
        /// </summary>
        public decimal Cost { get; set; }
    }
}
