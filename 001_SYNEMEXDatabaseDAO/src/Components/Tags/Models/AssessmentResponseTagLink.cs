using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Tags.Models
{
    /// <summary>
    /// Row of the ef_AssessmentResponseTagLink table; the columns follow the migrations.
    /// </summary>
    public class AssessmentResponseTagLink
    {
        public Guid Id { get; set; }
        public Guid TagId { get; set; }
        public int AssessmentResponseId { get; set; }
        public DateTime? DateCreated { get; set; }
        public Guid? CreatedBy { get; set; }
        public DateTime? DateModified { get; set; }
        public Guid? ModifiedBy { get; set; }
    }
}
