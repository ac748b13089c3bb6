/*
 * Stores a grade string for one response, with non-nullable creation and processing times and a
 * Guid key.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.Assessment.Models
{
    public class GradedResponse
    {
        public Guid Id { get; set; }
        public int ResponseId { get; set; }
        public string Grade { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime ProcessedDate { get; set; }
    }
}
