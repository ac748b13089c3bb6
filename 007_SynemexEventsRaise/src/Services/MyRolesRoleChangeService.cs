/*
 * Reads tracked changes to the Roles table as RoleChange rows. It uses MyRolesConnString from
 * DataloaderConfig and the fixed database name "myroles", which appears in failure logs.
 */
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Etl.Data;
using Synemex.Events.Raise.Contracts;
using Synemex.Events.Raise.Models;

namespace Synemex.Events.Raise.Services
{
    public class MyRolesRoleChangeService : BaseChangeService, IGetChange<RoleChange>
    {
        public MyRolesRoleChangeService(IRecordChange changeRecorder, DataloaderConfig configuration, ILogger<MyRolesRoleChangeService> logger) 
            : base("Roles", changeRecorder, configuration.MyRolesConnString, logger, "myroles")
        {

        }

        public async Task<IEnumerable<RoleChange>> GetChangesAsync()
        {
            // Id, Name, CreatedBy and OrganisationId all come from the left-joined live row, so a
            // role deleted since the start version yields a row whose Id is null.
            var sql = $@"{CreateVersionVariableSql(TableName)}
            SELECT
                convert(nvarchar(50), r.Id) as Id,
                r.[Name],
                CONVERT(nvarchar(50), r.CreatedBy) as CreatedBy,
				convert(nvarchar(50), r.OrganisationId) as OrganisationId,
                ct.SYS_CHANGE_OPERATION [Operation]
            FROM
                CHANGETABLE(CHANGES dbo.[{TableName}], @StartVersionID) ct
            LEFT JOIN
                dbo.[{TableName}] r ON r.Id = ct.ID
            {VersionWhereClauseSql}";

            using (var connection = new SqlConnection(ConnectionString))
            {
                // Removing rows without an Id therefore drops deletes, leaving inserts and updates
                // of roles that still exist.
                var result = (await connection.QueryAsync<RoleChange>(sql, VersionParameters))
                    .Where(change => !string.IsNullOrEmpty(change.Id)).ToList();
                Logger.LogInformation($"There are {result.Count} Role changes to process");
                return result;
            }
        }
    }
}
