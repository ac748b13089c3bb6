using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.EventManager.Domain
{
    /// <summary>
    /// Who pays for a booking, and where the invoice goes; table dbo.EventBillings.
    /// </summary>
    public class EventBilling
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public Guid? EventBookingId { get; set; }

        public virtual EventBooking EventBooking { get; set; }

        public Guid Address { get; set; }

        public Guid CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid Contact { get; set; }
    }
}
