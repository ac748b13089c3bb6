/*
 * Holds a deployment with its stages and user ids, and flattens each list into a DataTable so it
 * can be passed as a table-shaped value. Both lists start empty, so a fresh instance yields tables
 * that have columns and no rows.
 */
using System.Data;

namespace Synemex.Etl.Data.Models;

public class ProgressTrackerWorkflowDeployment : ModelBase
{
    public ProgressTrackerWorkflowDeployment(string id) : base(id, createdBy: null)
    {
    }

    public string Name { get; set; }
    public string Description { get; set; }
    public string AssignmentId { get; set; }
    public List<string> UserIds { get; set; } = new List<string>();
    public List<ProgressTrackerDeploymentStage> Stages { get; set; } = new List<ProgressTrackerDeploymentStage>();

    public DataTable ToStagesDataTable()
    {
        var dt = new DataTable();
        // Columns added by name alone default to string, so an Ordinal of 3 is stored as "3".
        dt.Columns.Add("StageId");
        dt.Columns.Add("Name");
        dt.Columns.Add("Description");
        dt.Columns.Add("Ordinal");

        foreach (var stage in Stages)
            dt.Rows.Add(stage.Id, stage.Name, stage.Description, stage.Ordinal);

        return dt;
    }

    public DataTable ToUserIdDataTable()
    {
        var dt = new DataTable();
        dt.Columns.Add("Id");

        foreach (var userId in UserIds)
            dt.Rows.Add(userId);

        return dt;
    }
}
