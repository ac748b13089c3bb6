/*
 * Flattens a Framework and its nested branches into one DataTable with one row per node. The
 * constructor defines the columns and adds a synthetic root row keyed "{framework.Id}_root". It
 * then walks the branches depth first, parents before children. The walk also writes FullPath onto
 * each Branch object it visits.
 */
using Synemex.Etl.Data.Models;
using System.Data;

public class FlattenedFramework
{
    public DataTable BranchesDataTable => _branchesDataTable;

    private readonly DataTable _branchesDataTable = new();

    public FlattenedFramework(Framework framework)
    {
        // Initialize the DataTable structure
        _branchesDataTable.Columns.Add("Id");
        _branchesDataTable.Columns.Add("Name");
        _branchesDataTable.Columns.Add("Description");
        _branchesDataTable.Columns.Add("HasChildren");
        // Only CreatedOn is typed; the other columns default to string, so flags and counts are
        // stored as text such as "True".
        _branchesDataTable.Columns.Add("CreatedOn", typeof(DateTime));
        _branchesDataTable.Columns.Add("IsFullAssignment");
        _branchesDataTable.Columns.Add("NumberChildCompetencies");
        _branchesDataTable.Columns.Add("ParentBranchId");
        _branchesDataTable.Columns.Add("FullPath");

        // Create the main framework row
        _branchesDataTable.Rows.Add(
            framework.Id + "_root",
            framework.Name ?? "unknown",
            framework.Description,
            framework.Branches.Any(), // Does framework have children?
            framework.CreatedOn ?? DateTime.UtcNow,
            true, // Framework is a full assignment
            framework.Branches.Sum(b => b.NumberOfChildCompetencies),
            DBNull.Value
        );

        // The root row gives eight values for nine columns, so its FullPath stays empty. Top-level
        // branches start from an empty path and point at the root id.
        AddBranchesToDataTable(framework.Branches, parentId: framework.Id + "_root", parentPath: "");
    }

    private void AddBranchesToDataTable(IEnumerable<Branch> branches, string parentId, string parentPath = "")
    {
        // A branch with a null Id is skipped along with its whole subtree. For "A" containing "B",
        // the paths become "/A" and "/A/B".
        foreach (var branch in branches.Where(b => b.Id != null))
        {
            // Construct the full path
            branch.FullPath = parentPath + "/" + branch.Name;

            _branchesDataTable.Rows.Add(
                branch.Id,
                branch.Name,
                branch.Description,
                branch.Branches.Any(),               // Does the branch have children?
                branch.CreatedOn ?? DateTime.UtcNow,
                branch.IsRoot,                       // IsFullAssignment is equivalent to IsRoot
                branch.NumberOfChildCompetencies,
                parentId,
                branch.FullPath                      // Add the full path
            );

            if (branch.Branches.Any())
            {
                AddBranchesToDataTable(branch.Branches, branch.Id, branch.FullPath);
            }
        }
    }
}
