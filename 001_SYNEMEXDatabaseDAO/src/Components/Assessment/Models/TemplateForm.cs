/*
 * Plain entity with a Guid key and two template references, one integer and one Guid.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.Assessment.Models
{
    public class TemplateForm
    {
        public Guid Id { get; set; }
        public int AssessmentTemplateId { get; set; }
        public Guid FormTemplateId { get; set; }
    }
}
