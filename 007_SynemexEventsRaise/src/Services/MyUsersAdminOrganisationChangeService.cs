/*
 * Reads the ef_OrganisationAdministrator rows that change tracking reports as changed since the
 * stored start version and returns one organisation-membership change per distinct row. The base
 * class supplies the version-variable SQL, the version WHERE clause, its parameters and the
 * connection string, so this class only assembles the query and runs it through Dapper.
 */
namespace Synemex.Events.Raise.Services
{
    using Contracts;
    using Synemex.Etl.Data;
    using Dapper;
    using Microsoft.Data.SqlClient;
    using Microsoft.Extensions.Logging;
    using Models;

    public class MyUsersAdminOrganisationChangeService : BaseChangeService, IGetChange<UserOrganisationChange>
    {
        public MyUsersAdminOrganisationChangeService(IRecordChange changeRecorder, DataloaderConfig configuration, ILogger<MyUsersAdminOrganisationChangeService> logger): base("ef_OrganisationAdministrator", changeRecorder, configuration.MyUsersConnString, logger, "myusers")
        {
        }

        public async Task<IEnumerable<UserOrganisationChange>> GetChangesAsync()
        {
            // The LEFT JOIN gives nulls for a change whose row is gone, but the inner JOIN to
            // ef_Organisation and the OrganisationId filter then drop it, so only changes to rows
            // that still exist come back; DISTINCT removes repeated rows.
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
            // Rows are mapped to AdminOrganisationChange and returned through the
            // UserOrganisationChange sequence type.
            var results = await connection.QueryAsync<AdminOrganisationChange>(sql, VersionParameters);
            return results;
        }
    }
}
