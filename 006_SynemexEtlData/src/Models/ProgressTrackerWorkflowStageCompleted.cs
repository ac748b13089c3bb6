/*
 * Records one user finishing one stage; GetSummary joins all five values with no separator and
 * formats CompletedOn in the current culture.
 */
namespace Synemex.Etl.Data.Models;

public class ProgressTrackerWorkflowStageCompleted
{
    public string UserId { get; set; }
    public Guid TenantId { get; set; }
    public string StageId { get; set; }
    public DateTime CompletedOn { get; set; }
    public string DeploymentId { get; set; }


    public string GetSummary()
    {
        return $"{UserId}{TenantId}{StageId}{CompletedOn}{DeploymentId}";
    }
}
