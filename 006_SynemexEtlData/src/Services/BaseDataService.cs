/*
 * Base class for the ETL data services. It takes the connection string and logger at construction
 * and offers by-Id hard and soft deletes. These turn row counts and exceptions into
 * OperationResult values instead of throwing. Each call opens its own connection.
 */
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Etl.Data.Models;

namespace Synemex.Etl.Data.Services;

public abstract class BaseDataService
{
    /// <summary>
    /// Name of the output parameter that the derived services' stored procedures use to report
    /// their status.
    /// </summary>
    protected const string ResultParamName = "@Result";
    protected readonly string ConnectionString;
    protected readonly ILogger Logger;
    protected readonly EtlConfiguration Config;

    public BaseDataService(EtlConfiguration config, ILogger logger)
    {
        Config = config;
        ConnectionString = config.ConnectionString;
        Logger = logger;
    }

    /// <summary>
    /// Only the Id is a query parameter; tableName is placed directly into the SQL text. Zero rows
    /// deleted still counts as success, with a message and the softDelete flag set, so a record
    /// that is already absent does not register as a failure.
    /// </summary>
    protected async Task<OperationResult> SimpleDeleteAsync(string id, string tableName, string entityType)
    {
        try
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                var numRecordsDeleted= await connection.ExecuteAsync($"DELETE FROM [dbo].[{tableName}] WHERE Id= @Id",
                    new { Id = id });
                return numRecordsDeleted > 0 
                    ? new OperationResult(true, id, entityType, Logger)
                    : new OperationResult(true, $"{tableName} record with ID {id} not deleted, it may not exist in the datawarehouse", id, entityType, Logger, softDelete: true);
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, "Problem deleting " + tableName + " record with ID " + id);
            return new OperationResult(false, ex.Message, id, entityType, Logger);
        }
    }

    /// <summary>
    /// Sets IsSoftDelete to 1 rather than removing the row; unlike the hard delete, zero affected
    /// rows is reported as a failure.
    /// </summary>
    protected async Task<OperationResult> SimpleSoftDeleteAsync(string id, string tableName, string entityType)
    {
        try
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                var numRecordsSoftDeleted= await connection.ExecuteAsync($"UPDATE [dbo].[{tableName}] SET IsSoftDelete = 1 WHERE Id= @Id",
                    new { Id = id });
                return numRecordsSoftDeleted > 0 
                    ? new OperationResult(true, id, entityType, Logger)
                    : new OperationResult(false, $"{tableName} record not soft deleted, it may not exist in the datawarehouse", id, entityType, Logger, softDelete: true);
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, "Problem soft deleting " + tableName + " record with ID " + id);
            return new OperationResult(false, ex.Message, id, entityType, Logger);
        }
    }
}
