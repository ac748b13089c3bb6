/*
 * Describes a tenant user status and produces DataTables with a single string "Id" column, either
 * filled from BusinessProcessIds or left empty.
 */
using System.Data;
using System.Linq;

namespace Synemex.Etl.Data.Models;

public class TenantUserStatus
{
    public string Id { get; set; }
    public string TenantId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string RoleId { get; set; }
    public List<string> BusinessProcessIds { get; set; }
    public string TargetStatusId { get; set; }
    public DateTime DateCreated { get; set; }
    public DateTime? DateUpdated { get; set; }

    public DataTable ToBusinessProcessIdsDataTable()
    {
        var dt = new DataTable();
        dt.Columns.Add("Id", typeof(string));
        
        // A null or empty BusinessProcessIds gives the same shape as GetEmptyIdDataTable: one Id
        // column and no rows.
        if (BusinessProcessIds != null && BusinessProcessIds.Any())
        {
            foreach (var id in BusinessProcessIds)
                dt.Rows.Add(id);
        }
        return dt;
    }

    /// <summary>
    /// Reads no instance data and returns a new table on each call.
    /// </summary>
    public DataTable GetEmptyIdDataTable()
    {
        return new DataTable
        {
            Columns = { { "Id", typeof(string) } }
        };
    }
}
