/*
 * Guid-keyed entity pointing to an integer response id, with a creation time and an optional
 * processed time.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.Assessment.Models
{
    public class TranslatedResponse
    {
        public Guid Id { get; set; }
        public int ResponseId { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime? ProcessedDate { get; set; }
    }
}
