/*
 * Entity for a response sent in parts: the parent holds the overall status and update time, and
 * each ItemResponse part links back through its ResponseId column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Enums.MailboxProperties;

namespace SYNEMEX.JALNEBEX.MobileServices.Domain.Models
{
    /// <summary>
    /// A response sent from a device in several parts (ItemResponses); table dbo.MultipartResponses.
    /// </summary>
    public class MultipartResponse
    {
        public MultipartResponse()
        {
            // Starting with an empty list lets parts be added to a new response without a null
            // check.
            ItemResponses = new List<ItemResponse>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public MailboxItemStatus Status { get; set; }

        public DateTime UpdatedOn { get; set; }

        /// <summary>
        /// Maps the collection onto ItemResponse.ResponseId as the foreign key.
        /// </summary>
        [ForeignKey("ResponseId")]
        public virtual ICollection<ItemResponse> ItemResponses { get; set; }
    }
}
