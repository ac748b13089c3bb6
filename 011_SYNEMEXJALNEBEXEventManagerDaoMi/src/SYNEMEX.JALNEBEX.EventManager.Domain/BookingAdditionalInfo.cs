using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.EventManager.Domain
{
    /// <summary>
    /// A delegate's answer to the extra questions of a booked resource; table dbo.BookingAdditionalInfoes.
    /// </summary>
    public class BookingAdditionalInfo
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        [Required]
        public string BookingResponse { get; set; }

        public Guid CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public Guid? EventResourceId { get; set; }

        public virtual EventResource EventResource { get; set; }
    }
}
