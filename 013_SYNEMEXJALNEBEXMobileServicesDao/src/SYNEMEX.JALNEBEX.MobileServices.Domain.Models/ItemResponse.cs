/*
 * Entity for one indexed part of a multipart response, tied to its parent by ResponseId and
 * carrying a status and the resource ids for that part.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Enums.MailboxProperties;

namespace SYNEMEX.JALNEBEX.MobileServices.Domain.Models
{
    /// <summary>
    /// One part of a multipart response; table dbo.ItemResponses.
    /// </summary>
    public class ItemResponse
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public MailboxItemStatus Status { get; set; }

        /// <summary>
        /// The part's position within the parent response.
        /// </summary>
        public int Index { get; set; }

        public DateTime UpdatedOn { get; set; }

        public Guid ResponseId { get; set; }

        /// <summary>
        /// One string holding the part's resource ids; its format is not set here.
        /// </summary>
        public string ResourceIds { get; set; }
    }
}
