/*
 * Entity holding one event instance's certificate layout: header and footer image strings of up to
 * 300 characters, text of up to 100, and who created it and when.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.EventManager.Domain
{
    /// <summary>
    /// The certificate layout of an event; table dbo.EventCertificates.
    /// </summary>
    public class EventCertificate
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        [MaxLength(300)]
        public string HeaderImage { get; set; }

        [MaxLength(100)]
        public string Text { get; set; }

        [MaxLength(300)]
        public string FooterImage { get; set; }

        public Guid EventInstanceId { get; set; }

        /// <summary>
        /// Navigation property over EventInstanceId; being virtual lets EF load it lazily.
        /// </summary>
        public virtual EventInstance EventInstance { get; set; }

        public DateTime? CreatedOn { get; set; }

        public Guid? CreatedBy { get; set; }
    }
}
