using System.Data;

namespace Synemex.Etl.Data.Models;

public class AssignedProgressTracker : ModelBase {
    public AssignedProgressTracker(string id, string createdBy) : base(id, createdBy)
    {
    }

    public string Name { get; set; }
    public string Description { get; set; }
    public string FrameworkId { get; set; }
    public string GradingSchemeId { get; set; }
    public List<string> ReadPermissions { get; set; }
    // Related to course-specific features -----------

    public bool? OnlyShowToUserWhenCompleted { get; set; } //hidden from learners until ALL workflows in the course are finished

    public List<CompletedUser> UsersCompleted { get; set; }

    public DeploymentRules DeploymentRules { get; set; }

    // Related to randomly selected challenges -------
    public bool? isSampledAssignment { get; set; }
    public List<string> DetailIds { get; set; }

    public SampledRequest sampledRequest { get; set; }
    
    /// <summary>
    /// Produces a single-column "Id" table, for example to pass as a table-valued parameter. An
    /// empty or null list gives an empty table with the same shape.
    /// </summary>
    public DataTable ToReadPermissionsDataTable() {
        // Create the DataTable with the required columns
        var readPermissionsDataTable = new DataTable();
        readPermissionsDataTable.Columns.Add("Id", typeof(string));

        // Convert ReadPermissions to DataRows and add to the DataTable
        if (ReadPermissions != null)
        {
            foreach (var permission in ReadPermissions)
            {
                readPermissionsDataTable.Rows.Add(permission);
            }
        }

        return readPermissionsDataTable;
    }
    
    /// <summary>
    /// Only the user ids are taken; CompletedOn is dropped.
    /// </summary>
    public DataTable ToUsersCompletedDataTable() {
        // Create the DataTable with the required columns
        var readPermissionsDataTable = new DataTable();
        readPermissionsDataTable.Columns.Add("Id", typeof(string));

        // Convert UsersCompleted to DataRows and add to the DataTable
        if (UsersCompleted != null && UsersCompleted.Any())
        {
            foreach (var permission in UsersCompleted)
            {
                readPermissionsDataTable.Rows.Add(permission.UserId);
            }
        }

        return readPermissionsDataTable;
    }

    /// <summary>
    /// Same one-column "Id" shape as the other helpers, so any of them can fill the same parameter.
    /// </summary>
    public DataTable ToDetailIdsDataTable() {
        var readPermissionsDataTable = new DataTable();
        readPermissionsDataTable.Columns.Add("Id", typeof(string));

        if (DetailIds != null && DetailIds.Any())
        {
            foreach (var permission in DetailIds)
            {
                readPermissionsDataTable.Rows.Add(permission);
            }
        }

        return readPermissionsDataTable;
    }

    /// <summary>
    /// Gives the shape of the other tables with no rows, for callers that have nothing to send.
    /// </summary>
    public DataTable GetEmptyIdDataTable() {
        var readPermissionTable = new DataTable
        {
            Columns = { { "Id", typeof(string) } }
        };

        return readPermissionTable;
    }
}

public class CompletedUser
{
    public string UserId { get; set; }
    public DateTime CompletedOn { get; set; }
}

public class DeploymentRules
{
    public DateTimeOffset? ContentStartDate { get; set; } //identifies when the tutor wants to show the challenges to learners
    public DateTimeOffset? ContentEndDate { get; set; } //identifies when the tracker should be removed from the course completely
}
