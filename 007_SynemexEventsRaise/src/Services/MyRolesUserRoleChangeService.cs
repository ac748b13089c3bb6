/*
 * Reads tracked changes to the RoleAllocations table as UserRoleChange rows. Each row carries the
 * Id, UserId, RoleId, OrganisationId and CreatedBy of the allocation, read through
 * MyRolesConnString under the database name "myroles".
 */
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Etl.Data;
using Synemex.Events.Raise.Contracts;
using Synemex.Events.Raise.Models;

namespace Synemex.Events.Raise.Services
{
    public class MyRolesUserRoleChangeService : BaseChangeService, IGetChange<UserRoleChange>
    {
        public MyRolesUserRoleChangeService(IRecordChange changeRecorder, DataloaderConfig configuration, ILogger<MyRolesUserRoleChangeService> logger)
            : base("RoleAllocations", changeRecorder, configuration.MyRolesConnString, logger, "myroles")
        {

        }

        public async Task<IEnumerable<UserRoleChange>> GetChangesAsync()
        {
            // For example, with @EndVersionID 115, a row changed at version 120 fails the WHERE
            // test and waits for the next read. MAX ignores a null creation version, so an
            // update-only row is tested on SYS_CHANGE_VERSION alone.
            var sql = $@"{CreateVersionVariableSql(TableName)}
            SELECT
                convert(nvarchar(50), ra.Id) as Id,
                convert(nvarchar(50), ra.UserId) as UserId,
                convert(nvarchar(50), ra.RoleId) as RoleId,
                convert(nvarchar(50), ra.OrganisationId) as OrganisationId,
                CONVERT(nvarchar(50), ra.CreatedBy) as CreatedBy,
                ct.SYS_CHANGE_OPERATION [Operation]
            FROM 
                CHANGETABLE(CHANGES dbo.[{TableName}], @StartVersionID) ct
            LEFT JOIN
                dbo.[{TableName}] ra ON ra.Id = ct.ID
            {VersionWhereClauseSql}";

            using (var connection = new SqlConnection(ConnectionString))
            {
                // All columns come from the left-joined live row, so a deleted allocation has a
                // null Id, and this filter removes it before the count is logged.
                var result = (await connection.QueryAsync<UserRoleChange>(sql, VersionParameters))
                    .Where(change => !string.IsNullOrEmpty(change.Id)).ToList();
                Logger.LogInformation($"There are {result.Count} user role changes to process in MyRoles");
                return result;
            }
        }
    }
}
