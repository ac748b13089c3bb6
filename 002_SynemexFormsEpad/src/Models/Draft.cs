/*
 * Has the same fields as Completed except the completion date, and adds CurrentFormSection, a
 * nullable Guid that stays null when unset.
 */
using System;

namespace Synemex.Forms.Epad.Models;

public class Draft
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string FormTemplateId { get; set; }
    public string Reference { get; set; }
    public string AllocationId { get; set; }
    public string Workflow { get; set; }
    public DateTime? CreatedOn { get; set; }
    public DateTime? UpdatedOn { get; set; }
    public Guid? CurrentFormSection { get; set; }
}
