/*
 * Loads apprenticeship training records into SQL Server, either one at a time or in bulk. Single
 * creates and updates go through stored procedures that report their outcome in an @Result output
 * parameter, which is turned into an OperationResult. Deletes reuse the base class's by-Id delete.
 * The bulk path empties the ApprenticeshipTrainingRecordsRaw staging table and bulk copies the
 * batch into it. It then runs one INSERT...SELECT that joins each staged row to its user and
 * apprenticeship to fill in UserKey, ApprenticeshipKey and TenantId. That second step reads
 * whatever the staging table holds, so it must run after the copy has finished.
 */
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;

namespace Synemex.Etl.Data.Services;

public class ApprenticeshipTrainingRecordsDataService : BaseDataService,
    ICreateData<ApprenticeshipTrainingRecord>,  
    ICreateBulkData<ApprenticeshipTrainingRecord>,
    IUpdateData<ApprenticeshipTrainingRecord>, 
    IDeleteData<ApprenticeshipTrainingRecord>
{
    /// <summary>
    /// Entity type label attached to every OperationResult this service builds, and passed to the
    /// base delete.
    /// </summary>
    private const string ApprenticeshipTrainingRecordEntityType = "ApprenticeshipTrainingRecord";
    public ApprenticeshipTrainingRecordsDataService(EtlConfiguration config, ILogger<ApprenticeshipTrainingRecordsDataService> logger)
        : base(config, logger)
    {}

    /// <summary>
    /// Inserts one record through the CreateApprenticeshipTrainingRecord procedure; exceptions are
    /// logged and returned as a failed result rather than thrown.
    /// </summary>
    public async Task<OperationResult> CreateAsync(ApprenticeshipTrainingRecord apprenticeshipTrainingRecord)
    {
        try
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                var apprenticeshipTrainingRecordParameters = new DynamicParameters();
                apprenticeshipTrainingRecordParameters.Add("@Id", apprenticeshipTrainingRecord.Id);
                apprenticeshipTrainingRecordParameters.Add("@ApprenticeshipId", apprenticeshipTrainingRecord.ApprenticeshipId);
                apprenticeshipTrainingRecordParameters.Add("@ActivityId", apprenticeshipTrainingRecord.ActivityId);
                apprenticeshipTrainingRecordParameters.Add("@ActivityName", apprenticeshipTrainingRecord.ActivityName);
                apprenticeshipTrainingRecordParameters.Add("@ActivityDate", apprenticeshipTrainingRecord.ActivityDate);
                apprenticeshipTrainingRecordParameters.Add("@ActivityTime", apprenticeshipTrainingRecord.ActivityTime);
                apprenticeshipTrainingRecordParameters.Add("@ActivityNumHours", apprenticeshipTrainingRecord.ActivityNumHours);
                apprenticeshipTrainingRecordParameters.Add("@ActivityNumMinutes", apprenticeshipTrainingRecord.ActivityNumMinutes);
                apprenticeshipTrainingRecordParameters.Add("@Comment", apprenticeshipTrainingRecord.Comment);
                apprenticeshipTrainingRecordParameters.Add("@DateCreated", apprenticeshipTrainingRecord.CreatedOn);
                apprenticeshipTrainingRecordParameters.Add("@DateUpdated", apprenticeshipTrainingRecord.LastModified);
                // Output parameter the procedure fills with a status text of up to 200 characters;
                // it is the only outcome read back from the call.
                apprenticeshipTrainingRecordParameters.Add(ResultParamName, dbType: System.Data.DbType.String, direction: System.Data.ParameterDirection.Output, size: 200);
                // The scalar returned by the call is discarded, and the timeout is in seconds.
                await connection.ExecuteScalarAsync<int>("CreateApprenticeshipTrainingRecord", 
                    apprenticeshipTrainingRecordParameters, 
                    commandTimeout: 3000, 
                    commandType: System.Data.CommandType.StoredProcedure);
                var result = apprenticeshipTrainingRecordParameters.Get<string>(ResultParamName);
                // Only the exact text "Success" counts as success; any other returned value
                // becomes the failure message of the result.
                return result == "Success" 
                    ? new OperationResult(true, apprenticeshipTrainingRecord.Id, ApprenticeshipTrainingRecordEntityType, Logger)
                    : new OperationResult(false, result, apprenticeshipTrainingRecord.Id, ApprenticeshipTrainingRecordEntityType, Logger);
            }
        }
        catch (Exception ex)
        {
            // The record's Id goes into the log, and the exception message is carried in the
            // returned result.
            Logger.LogError(ex, "Problem creating an apprenticeshipTrainingRecord with ID " + apprenticeshipTrainingRecord.Id);
            return new OperationResult(false, ex.Message, apprenticeshipTrainingRecord.Id, ApprenticeshipTrainingRecordEntityType, Logger);
        }
    }

    /// <summary>
    /// BulkCopy runs synchronously and has no catch, so a copy failure also reaches the caller, and
    /// the insert step is then skipped.
    /// </summary>
    public async Task CreateAsync(List<ApprenticeshipTrainingRecord> trainingRecords)
    {
        BulkCopy(trainingRecords);
        // Errors from this step are logged and then propagate to the caller.
        await HandleTrainingRecordsAsync();
    }

    /// <summary>
    /// Updates through the UpdateApprenticeshipTrainingRecord procedure; unlike create, it sends
    /// neither ApprenticeshipId nor DateCreated.
    /// </summary>
    public async Task<OperationResult> UpdateAsync(ApprenticeshipTrainingRecord apprenticeshipTrainingRecord)
    {
        try
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                var contactCommunicationParameters = new DynamicParameters();
                contactCommunicationParameters.Add("@Id", apprenticeshipTrainingRecord.Id);
                contactCommunicationParameters.Add("@ActivityId", apprenticeshipTrainingRecord.ActivityId);
                contactCommunicationParameters.Add("@ActivityName", apprenticeshipTrainingRecord.ActivityName);
                contactCommunicationParameters.Add("@ActivityDate", apprenticeshipTrainingRecord.ActivityDate);
                contactCommunicationParameters.Add("@ActivityTime", apprenticeshipTrainingRecord.ActivityTime);
                contactCommunicationParameters.Add("@ActivityNumHours", apprenticeshipTrainingRecord.ActivityNumHours);
                contactCommunicationParameters.Add("@ActivityNumMinutes", apprenticeshipTrainingRecord.ActivityNumMinutes);
                contactCommunicationParameters.Add("@Comment", apprenticeshipTrainingRecord.Comment);
                contactCommunicationParameters.Add("@DateUpdated", apprenticeshipTrainingRecord.LastModified);
                contactCommunicationParameters.Add(ResultParamName, dbType: System.Data.DbType.String, direction: System.Data.ParameterDirection.Output, size: 200);
                await connection.ExecuteScalarAsync<int>("UpdateApprenticeshipTrainingRecord", 
                    contactCommunicationParameters, 
                    commandTimeout: 3000, 
                    commandType: System.Data.CommandType.StoredProcedure);
                // Same status handling as create: "Success" gives a successful result, and any
                // other text gives a failed result carrying that text, here also flagged with
                // softDelete.
                var result = contactCommunicationParameters.Get<string>(ResultParamName);
                return result == "Success" 
                    ? new OperationResult(true, apprenticeshipTrainingRecord.Id, ApprenticeshipTrainingRecordEntityType, Logger)
                    : new OperationResult(false, result, apprenticeshipTrainingRecord.Id, ApprenticeshipTrainingRecordEntityType, Logger, softDelete: true);
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, "Problem updating an apprenticeshipTrainingRecord with ID " + apprenticeshipTrainingRecord.Id);
            return new OperationResult(false, ex.Message, apprenticeshipTrainingRecord.Id, ApprenticeshipTrainingRecordEntityType, Logger);
        }
    }    

    /// <summary>
    /// Deletes the row by Id from ApprenticeshipTrainingRecords; a missing row still yields a
    /// successful result from the base method.
    /// </summary>
    public async Task<OperationResult> DeleteAsync(ApprenticeshipTrainingRecord apprenticeshipTrainingRecord)
    {
        return await SimpleDeleteAsync(apprenticeshipTrainingRecord.Id, "ApprenticeshipTrainingRecords", ApprenticeshipTrainingRecordEntityType);
    }

    /// <summary>
    /// Replaces the staging table's contents with the given batch. The column mappings pair source
    /// column names from the table built from the list with destination columns. Three of them are
    /// renamed: UserId goes to OwnerId, CreatedOn to DateCreated and LastModified to DateUpdated.
    /// </summary>
    private void BulkCopy(List<ApprenticeshipTrainingRecord> trainingRecords)
    {
        using (var bulkCopy = new SqlBulkCopy(ConnectionString))
        {
            // Timeout in seconds for the whole copy, which writes the batch in a single
            // WriteToServer call.
            bulkCopy.BulkCopyTimeout = 3600;
            bulkCopy.DestinationTableName = "ApprenticeshipTrainingRecordsRaw";
            bulkCopy.ColumnMappings.Add("Id", "Id");
            // OwnerId is the column the join insert later matches against User.Id.
            bulkCopy.ColumnMappings.Add("UserId", "OwnerId");
            bulkCopy.ColumnMappings.Add("ApprenticeshipId", "ApprenticeshipId");
            bulkCopy.ColumnMappings.Add("ActivityId", "ActivityId");
            bulkCopy.ColumnMappings.Add("ActivityName", "ActivityName");
            bulkCopy.ColumnMappings.Add("ActivityDate", "ActivityDate");
            bulkCopy.ColumnMappings.Add("ActivityTime", "ActivityTime");
            bulkCopy.ColumnMappings.Add("ActivityNumHours", "ActivityNumHours");
            bulkCopy.ColumnMappings.Add("ActivityNumMinutes", "ActivityNumMinutes");
            bulkCopy.ColumnMappings.Add("Comment", "Comment");
            bulkCopy.ColumnMappings.Add("CreatedOn", "DateCreated");
            bulkCopy.ColumnMappings.Add("LastModified", "DateUpdated");
            // Rows from earlier loads are cleared from ApprenticeshipTrainingRecordsRaw first, so
            // the next insert reads only this batch.
            using (var connection = new SqlConnection(ConnectionString))
            {
                // This delete runs on its own connection, outside any transaction with the copy
                // that follows.
                connection.Execute("DELETE FROM [dbo].[ApprenticeshipTrainingRecordsRaw]");
            }
            // ToDataTable builds the source rows; its column names must match the source side of
            // the mappings above for the copy to run.
            bulkCopy.WriteToServer(trainingRecords.ToDataTable());
        }
    }

   /// <summary>
   /// Moves the staged rows into ApprenticeshipTrainingRecords, looking up keys from related tables
   /// on the way.
   /// </summary>
   private async Task HandleTrainingRecordsAsync()
   {
       // Inner joins keep a staged row only when its OwnerId matches a User.Id and its
       // ApprenticeshipId matches an Apprenticeships.Id. For example, a row whose owner has no
       // User row is not inserted and raises no error. UserKey and TenantId come from the matched
       // user, and ApprenticeshipKey from the matched apprenticeship.
       var sql = @"INSERT INTO [dbo].[ApprenticeshipTrainingRecords]
                          ([Id],
                          [UserKey],
                          [ApprenticeshipKey],
                          [ApprenticeshipId],
                          [ActivityId],
                          [ActivityName],
                          [ActivityDate],
                          [ActivityTime],
                          [ActivityNumHours],
                          [ActivityNumMinutes],
                          [Comment],
                          [DateCreated],
                          [DateUpdated],
                          [TenantId] )
                      SELECT
                        ar.[Id], 
                        u.UserKey,
                        a.ApprenticeshipKey,
                        ar.[ApprenticeshipId],
                        ar.[ActivityId],
	                    ar.[ActivityName],
                        ar.[ActivityDate],
	                    ar.[ActivityTime],
                        ar.[ActivityNumHours],
                        ar.[ActivityNumMinutes],
                        ar.[Comment],
                        ar.[DateCreated],
                        ar.[DateUpdated],
                        u.TenantId
                      FROM 
	                    [dbo].[ApprenticeshipTrainingRecordsRaw] ar
					JOIN
						[dbo].[User] u ON ar.OwnerId=u.Id
					JOIN
						[dbo].[Apprenticeships] a ON ar.ApprenticeshipId=a.Id";
        
        try
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // QueryAsync only executes the INSERT here, and no rows are read back; the timeout
                // is in seconds.
                await connection.QueryAsync(sql, commandTimeout: 6000);
            }
        }
        catch (Exception ex)
        {
            // Logs the whole exception text, then rethrows so the caller of the bulk CreateAsync
            // sees the failure.
            Logger.LogError($"Problem loading ApprenticeshipTrainingRecords - {ex}");
            throw;
        }
   }
}
