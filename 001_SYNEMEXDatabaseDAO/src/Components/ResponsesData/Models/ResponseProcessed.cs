/*
 * Row recording a processed response: the user, a remote identifier, and the submitted and created
 * times.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.ResponsesData.Models
{
    public class ResponseProcessed
    {
        /// <summary>
        /// Identity on a Guid key means the database, not the application, fills Id on insert.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public string UserId { get; set; }

        public string RemoteId { get; set; }

        public DateTime SubmittedDate { get; set; }

        public DateTime CreatedDate { get; set; }
    }
}
