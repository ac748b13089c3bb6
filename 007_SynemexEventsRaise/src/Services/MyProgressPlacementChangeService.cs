/*
 * Reads tracked changes to ef_OrganisationPlacement in a MyProgress database as PlacementChange
 * rows. Each placement is paired with the organisation named by its OrganisationId. Only
 * organisations whose group type is Placement Allocation or Placement Area are kept, ordered by
 * that organisation's CreatedOn.
 */
using Microsoft.Data.SqlClient;
using Dapper;
using Microsoft.Extensions.Logging;
using Synemex.Events.Raise.Contracts;
using Synemex.Events.Raise.Models;

namespace Synemex.Events.Raise.Services
{
    public class MyProgressPlacementChangeService : BaseChangeService, IGetChange<PlacementChange>
    {
        public MyProgressPlacementChangeService(IRecordChange changeRecorder, string myProgressConnectionString, ILogger<MyProgressPlacementChangeService> logger, string databaseName)
            : base("ef_OrganisationPlacement", changeRecorder, myProgressConnectionString, logger, databaseName)
        {

        }
        public async Task<IEnumerable<PlacementChange>> GetChangesAsync()
        {
            // Name, CreatedOn and IsSoftDelete describe the joined organisation, not the placement
            // row. ParentOrgId takes o.ParentId when set. Otherwise it takes the Type 0
            // organisation of o's own org group when o is Type 3, or else that of the group's
            // parent. A placement deleted outright leaves pl and o null, so the inner join to
            // ef_GroupType removes it.
            var sql = $@"{CreateVersionVariableSql(TableName)}
            SELECT
                CONVERT(nvarchar(50), o.Id) as Id,
                o.[Name],
				coalesce(CONVERT(nvarchar(50), o.ParentId), case WHEN o.Type = 3 THEN CONVERT(nvarchar(50), oOrgFromOrgGroup.Id) ELSE CONVERT(nvarchar(50), oParent.Id) END) AS ParentOrgId,
                pl.Hours,
				pl.PlacementArea,
				pl.PlacementAreaId,
				pl.PlacementProvider,
                o.CreatedOn,
                ct.SYS_CHANGE_OPERATION [Operation],
                CASE WHEN o.DeletedOn IS NOT NULL THEN 1 ELSE 0 END IsSoftDelete
            FROM
                CHANGETABLE(CHANGES dbo.[{TableName}], @StartVersionID) ct
            LEFT JOIN
                dbo.[{TableName}] pl ON pl.Id = ct.ID
            LEFT OUTER JOIN
                ef_Organisation o ON o.id=pl.OrganisationId
			LEFT OUTER JOIN
                tbl_orgGroups og ON o.OrgId = og.id
			LEFT OUTER JOIN
                ef_Organisation oOrgFromOrgGroup ON oOrgFromOrgGroup.OrgId = og.id AND oOrgFromOrgGroup.Type = 0 -- If o is a group, this represents its owner organisation. If o is an organisation, this represents itself.
			LEFT OUTER JOIN
                ef_Organisation oParent ON oParent.OrgId = og.parentId AND oParent.Type = 0
            JOIN
                ef_GroupType gt on o.GroupTypeId=gt.Id
            {VersionWhereClauseSql}
            AND
                gt.[Name] IN ('Placement Allocation', 'Placement Area')
            ORDER BY
                o.CreatedOn";

            using (var connection = new SqlConnection(ConnectionString))
            {
                // Dapper buffers the rows, and ToList fixes the set before the connection closes.
                // Rows without an Id are dropped before the count is logged.
                var result = (await connection.QueryAsync<PlacementChange>(sql, VersionParameters))
                    .Where(change => !string.IsNullOrEmpty(change.Id)).ToList();
                Logger.LogInformation($"There are {result.Count} placement changes to process in MyProgress");
                return result;
            }
        }
    }
}
