/*
 * Reads tracked changes to ef_OrganisationUser in a MyProgress database as UserOrganisationChange
 * rows, each pairing a user with an organisation. IsPlacement is 1 when the organisation's group
 * type is Placement Allocation or Placement Area. TenantId is a single value from dbo.TenantIds
 * shared by every row.
 */
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Events.Raise.Contracts;
using Synemex.Events.Raise.Models;

namespace Synemex.Events.Raise.Services
{
    public class MyProgressUserOrganisationChangeService : BaseChangeService, IGetChange<UserOrganisationChange>
    {
        public MyProgressUserOrganisationChangeService(IRecordChange changeRecorder, string myProgressConnectionString, ILogger<MyProgressUserOrganisationChangeService> logger, string databaseName)
            : base("ef_OrganisationUser", changeRecorder, myProgressConnectionString, logger, databaseName)
        {

        }

        public async Task<IEnumerable<UserOrganisationChange>> GetChangesAsync()
        {
            // The inner join on ou.OrganisationId drops changes whose ef_OrganisationUser row no
            // longer exists, so a removed membership is not returned. DISTINCT folds rows that are
            // identical in every column.
            var sql = $@"{CreateVersionVariableSql(TableName)}
            SELECT distinct
                CONVERT(nvarchar(50), ou.OrganisationId) as OrganisationId,
                CONVERT(nvarchar(50), ou.UserId) as UserId,
                CONVERT(nvarchar(50), ou.CreatedBy) as CreatedBy,
                (SELECT top 1 CONVERT(uniqueidentifier, [TenantId]) FROM [dbo].[TenantIds]) as TenantId,
                IIF(gt.[Name] IN ('Placement Allocation','Placement Area'), 1, 0) as IsPlacement,
                ct.SYS_CHANGE_OPERATION [Operation]
            FROM
                CHANGETABLE(CHANGES dbo.[{TableName}], @StartVersionID) ct
            LEFT JOIN
                dbo.[{TableName}] ou ON ou.Id = ct.ID
            JOIN
                dbo.ef_Organisation o ON ou.OrganisationId=o.id
            JOIN
                ef_GroupType gt ON o.GroupTypeId=gt.Id
            {VersionWhereClauseSql}";

            using (var connection = new SqlConnection(ConnectionString))
            {
                // Dapper's default buffering has already loaded the rows, so the result can be
                // counted here and returned after the connection is disposed.
                var result = await connection.QueryAsync<UserOrganisationChange>(sql, VersionParameters);
                Logger.LogInformation($"There are {result.Count()} user org changes to process in MyProgress");
                return result;
            }
        }
    }
}
