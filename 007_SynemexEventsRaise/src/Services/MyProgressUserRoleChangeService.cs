/*
 * Reads tracked changes to aspnet_UsersInRoles in a MyProgress database as UserRoleChange rows.
 * UserId and RoleId are taken straight from the change table, without joining the live rows.
 */
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Events.Raise.Contracts;
using Synemex.Events.Raise.Models;

namespace Synemex.Events.Raise.Services
{
    public class MyProgressUserRoleChangeService : BaseChangeService, IGetChange<UserRoleChange>
    {
        public MyProgressUserRoleChangeService(IRecordChange changeRecorder, string myProgressConnectionString, ILogger<MyProgressUserRoleChangeService> logger, string databaseName)
            : base("aspnet_UsersInRoles", changeRecorder, myProgressConnectionString, logger, databaseName)
        {

        }
        public async Task<IEnumerable<UserRoleChange>> GetChangesAsync()
        {
            // CHANGETABLE CHANGES exposes the table's key columns, so a deleted membership still
            // arrives with its UserId, RoleId and Operation 'D'. OrganisationId and TenantId both
            // come from the TOP 1 dbo.TenantIds value, once as stored and once cast to
            // uniqueidentifier.
            var sql = $@"{CreateVersionVariableSql(TableName)}
            SELECT
                CONVERT(nvarchar(50), ct.UserId) as UserId,
                CONVERT(nvarchar(50), ct.RoleId) as RoleId,
                (SELECT top 1 [TenantId] FROM [dbo].[TenantIds]) as OrganisationId,
                (SELECT top 1 CONVERT(uniqueidentifier, [TenantId]) FROM [dbo].[TenantIds]) as TenantId,
                ct.SYS_CHANGE_OPERATION [Operation]
            FROM
                CHANGETABLE(CHANGES dbo.[{TableName}], @StartVersionID) ct
            {VersionWhereClauseSql}";

            using (var connection = new SqlConnection(ConnectionString))
            {
                // There is no Id filter here, so every change row in the version range is
                // returned, deletes included.
                var result = await connection.QueryAsync<UserRoleChange>(sql, VersionParameters);
                Logger.LogInformation($"There are {result.Count()} user role changes to process in MyProgress");
                return result;
            }
        }
    }
}
