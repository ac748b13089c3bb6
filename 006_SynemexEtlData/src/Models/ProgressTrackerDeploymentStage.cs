/*
 * Plain data for one deployment stage, with an integer Ordinal beside its text fields.
 */
namespace Synemex.Etl.Data.Models;

public class ProgressTrackerDeploymentStage
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public int Ordinal { get; set; }
}
