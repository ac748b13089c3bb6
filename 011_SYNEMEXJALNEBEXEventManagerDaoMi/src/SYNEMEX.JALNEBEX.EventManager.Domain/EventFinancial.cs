/*
 * Entity holding an event instance's cost, an optional VAT flag, payment notes of up to 1000
 * characters, and an ongoing cost.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.EventManager.Domain
{
    /// <summary>
    /// The costs of an event; table dbo.EventFinancials.
    /// </summary>
    public class EventFinancial
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public decimal Cost { get; set; }

        /// <summary>
        /// Nullable bool, so VAT can be true, false or not given.
        /// </summary>
        public bool? VAT { get; set; }

        [MaxLength(1000)]
        public string PaymentNotes { get; set; }

        public Guid EventInstanceId { get; set; }

        public virtual EventInstance EventInstance { get; set; }

        public DateTime? CreatedOn { get; set; }

        public Guid? CreatedBy { get; set; }

        /// <summary>
        /// Not nullable, so like Cost it reads 0 when not set.
        /// </summary>
        public decimal OngoingCost { get; set; }
    }
}
