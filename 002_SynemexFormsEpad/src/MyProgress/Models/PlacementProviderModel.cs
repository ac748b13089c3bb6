using System;

namespace Synemex.Forms.Epad.MyProgress.Models;

/// <summary>
/// The provider, area and experience of a placement, with its dates.
/// </summary>
public class PlacementProviderModel
{
    public string PlacementArea { get; set; }
    public string PlacementProvider { get; set; }
    public string Experience { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
}
