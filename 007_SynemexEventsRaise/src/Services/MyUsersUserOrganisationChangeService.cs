/*
 * Reads changed ef_OrganisationUser rows since the stored start version and returns the distinct
 * organisation memberships, each carrying the organisation's RootId as TenantId, and logs their
 * count. The query has the same shape as the administrator change query; the base class supplies
 * the version SQL, WHERE clause, parameters and connection string.
 */
namespace Synemex.Events.Raise.Services
{
    using Contracts;
    using Synemex.Etl.Data;
    using Dapper;
    using Microsoft.Data.SqlClient;
    using Microsoft.Extensions.Logging;
    using Models;

    public class MyUsersUserOrganisationChangeService : BaseChangeService, IGetChange<UserOrganisationChange>
    {
        public MyUsersUserOrganisationChangeService(IRecordChange changeRecorder, DataloaderConfig configuration, ILogger<MyUsersUserOrganisationChangeService> logger): base("ef_OrganisationUser", changeRecorder, configuration.MyUsersConnString, logger, "myusers")
        {
        }

        public async Task<IEnumerable<UserOrganisationChange>> GetChangesAsync()
        {
            // Changes whose membership row no longer exists fall out at the inner JOIN to
            // ef_Organisation, and memberships of the organisation whose Id equals SYNEMEXOrgId
            // are excluded.
            var sql = @$"{BaseChangeService.CreateVersionVariableSql(TableName)}
            SELECT distinct
                CONVERT(nvarchar(50), ou.OrganisationId) as OrganisationId,
                CONVERT(nvarchar(50), ou.UserId) as UserId,
                CONVERT(nvarchar(50), ou.CreatedBy) as CreatedBy,
                o.RootId as TenantId,
                ct.SYS_CHANGE_OPERATION [Operation]
            FROM
                CHANGETABLE(CHANGES dbo.[{TableName}], @StartVersionID) ct
            LEFT JOIN
                dbo.[{TableName}] ou ON ou.Id = ct.ID
            JOIN
                dbo.ef_Organisation o ON ou.OrganisationId=o.id
            {BaseChangeService.VersionWhereClauseSql}
            AND
                ou.OrganisationId !='{BaseChangeService.SYNEMEXOrgId}'";

            using var connection = new SqlConnection(ConnectionString);
            var results = await connection.QueryAsync<UserOrganisationChange>(sql, VersionParameters);
            Logger.LogInformation($"There are {results.Count()} user org changes to process");
            return results;
        }
    }
}
