/*
 * Describes a completed form record by ids, name, template, reference, allocation and workflow,
 * with nullable completion, creation and update times.
 */
using System;

namespace Synemex.Forms.Epad.Models;

public class Completed
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string FormTemplateId { get; set; }
    public string Reference { get; set; }
    public string AllocationId { get; set; }
    public string Workflow { get; set; }
    public DateTime? DateCompleted { get; set; }
    public DateTime? CreatedOn { get; set; }
    public DateTime? UpdatedOn { get; set; }
}
