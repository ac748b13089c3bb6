/*
 * Reads tracked changes to ef_Organisation in a MyProgress database as OrganisationChange rows.
 * Only the group types Academic Assessor, Cohort, Tutor Group and Placement Area are kept, ordered
 * by CreatedOn. The parent is resolved through tbl_orgGroups to Type 0 organisation rows, and the
 * end version is left in VersionParameters for RecordAsync.
 */
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Events.Raise.Contracts;
using Synemex.Events.Raise.Models;

namespace Synemex.Events.Raise.Services
{
    public class MyProgressOrganisationChangeService : BaseChangeService, IGetChange<OrganisationChange>
    {
        public MyProgressOrganisationChangeService(IRecordChange changeRecorder, string myProgressConnectionString, ILogger<MyProgressOrganisationChangeService> logger, string databaseName)
            : base("ef_Organisation", changeRecorder, myProgressConnectionString, logger, databaseName)
        {

        }
        public async Task<IEnumerable<OrganisationChange>> GetChangesAsync()
        {
            // ParentId takes o.ParentId when it is set. Otherwise a Type 3 row (also flagged
            // IsGroup) gets the Type 0 organisation that shares its OrgId, and any other type gets
            // the Type 0 organisation of the org group's parentId. Because o is null for a removed
            // row, the inner join to ef_GroupType drops hard deletes; removal reaches callers only
            // as IsSoftDelete when DeletedOn is set.
            var sql = $@"{CreateVersionVariableSql(TableName)}
            SELECT 
                CONVERT(nvarchar(50), o.Id) as Id,
                o.[Name],
				coalesce(CONVERT(nvarchar(50), o.ParentId), case WHEN o.Type = 3 THEN CONVERT(nvarchar(50), oOrgFromOrgGroup.Id) ELSE CONVERT(nvarchar(50), oParent.Id) END) AS ParentId,
                CASE WHEN o.Type = 3 THEN 1 ELSE 0 END AS IsGroup,
                CONVERT(nvarchar(50), o.CreatedBy) as CreatedBy,
                'myprogress' Source,
                ct.SYS_CHANGE_OPERATION [Operation],
                CASE WHEN o.DeletedOn IS NOT NULL THEN 1 ELSE 0 END IsSoftDelete
            FROM
                CHANGETABLE(CHANGES dbo.[{TableName}], @StartVersionID) ct
            LEFT JOIN
                dbo.[{TableName}] o ON o.Id = ct.ID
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
                gt.[Name] IN ('Academic Assessor','Cohort','Tutor Group','Placement Area')
            ORDER BY
                o.CreatedOn";

            using (var connection = new SqlConnection(ConnectionString))
            {
                // Dapper buffers the rows, and ToList fixes the filtered set before the connection
                // is disposed. Rows with a null or empty Id are removed before the count is
                // logged.
                var result = (await connection.QueryAsync<OrganisationChange>(sql, VersionParameters))
                    .Where(change => !string.IsNullOrEmpty(change.Id))
                    .ToList();
                Logger.LogInformation($"There are {result.Count} org changes to process in MyProgress");
                return result;
            }
        }
    }
}
