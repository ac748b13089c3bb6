/*
 * Extends the shared placement model with a reference read from the API.
 */
using Synemex.Forms.Epad.Models;

namespace Synemex.Forms.Epad.MyProgress.Models;

public class MyprogressPlacement : Placement
{
    public string Reference { get; set; }
}
