/*
 * Holds a form template id, the responses given and a reference.
 */
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models;

public class Assessment
{
    public string FormTemplateId { get; set; }
    public List<Response> Responses { get; set; }
    public string Reference { get; set; }
}
