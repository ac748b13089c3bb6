/*
 * Bundles a student, an organisation, the current placement and the student's responses into one
 * object.
 */
using System.Collections.Generic;
using Synemex.Forms.Epad.Models;

namespace Synemex.Forms.Epad.MyProgress.Models;

public class MyprogressUserDetails
{
    public EpadUser Student { get; set; }
    public Organisation Organisation { get; set; }
    public SimplePlacement CurrentPlacement { get; set; }
    public List<StudentResponses> Responses { get; set; }
}
