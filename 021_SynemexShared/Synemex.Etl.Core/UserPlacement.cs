namespace Synemex.Etl.Core;

/// <summary>
/// A user placed on a placement.
/// </summary>
public class UserPlacement
{
    public string UserId { get; set; }

    public string PlacementId { get; set; }
}
