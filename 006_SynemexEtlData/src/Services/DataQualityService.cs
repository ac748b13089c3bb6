/*
 * Keeps a per-entity count of failed processing attempts in the FailedAttempts table. It tells the
 * caller when an entity has failed more often than Config.MaxNumberFailedAttempts allows. A select
 * decides between inserting a first row with a count of 1 and updating the existing row's count,
 * message and timestamp.
 */
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;

namespace Synemex.Etl.Data.Services;

public class DataQualityService : BaseDataService, IDataQualityService
{
    private const string InsertSql = @"
                INSERT INTO FailedAttempts
                (
	                EntityId,
	                EntityType,
	                NumAttempts,
	                LastAttemptDate,
                    LastFailMessage
                )
                VALUES
                (
	                @entityId,
	                @entityType,
	                1,
	                getdate(),
                    @failMessage
                )";
    private const string UpdateSql = @"
                UPDATE FailedAttempts
                SET NumAttempts=@numAttempts, LastAttemptDate=getdate(), LastFailMessage=@failMessage
                WHERE EntityId=@entityId";
    private const string SelectSql = @"SELECT NumAttempts FROM FailedAttempts WHERE EntityId =@entityId";
    public DataQualityService(EtlConfiguration config, ILogger<DataQualityService> logger)
        : base(config, logger)
    {
        
    }

    /// <summary>
    /// Returns true once the new count exceeds the limit: with a limit of 3, the first three
    /// failures return false and the fourth returns true. If the select finds several rows for the
    /// Id, the first row's count is used, and the update then sets all of them, since it matches on
    /// EntityId alone. Any exception is logged and reported as false.
    /// </summary>
    public async Task<bool> RecordFailedAttempt(Guid entityId, string entityType, string failMessage)
    {
        try
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                var failedAttempts = await connection.QueryAsync<FailedAttempt>(SelectSql, new { entityId = entityId });
                var numFailedAttempts = 1;
                if (!failedAttempts.Any())
                {
                    await connection.ExecuteAsync(InsertSql, new { entityId = entityId, entityType = entityType, failMessage = failMessage });
                }
                else
                {
                    var firstFailedAttempt = failedAttempts.First();
                    numFailedAttempts = firstFailedAttempt.NumAttempts + 1;
                    await connection.ExecuteAsync(UpdateSql, new
                    {
                        entityId = entityId,
                        entityType = entityType,
                        numAttempts = numFailedAttempts,
                        failMessage = failMessage
                    });
                }

                return numFailedAttempts > Config.MaxNumberFailedAttempts;
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, $"Problem updating faileda attempts record with entityId {entityId}");
            return false;
        }
    }
}
