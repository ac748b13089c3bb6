/*
 * Loads training records into TrainingRecords either one at a time through stored procedures or in
 * bulk through a staging table. Single create and update send the record's fields to
 * CreateTrainingRecord and UpdateTrainingRecord and turn the @Result output, or any exception,
 * into an OperationResult. Delete is handed to the base class. The bulk path copies the list into
 * TrainingRecordsRaw with SqlBulkCopy and then runs one batch that merges the staged rows into the
 * tenant's TrainingRecords and truncates the staging table. These two steps must run in that
 * order, and the staging table is shared by every bulk call.
 */
using Dapper;
using Newtonsoft.Json.Linq;
using Microsoft.Extensions.Logging;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;
using System.Data;
using Microsoft.Data.SqlClient;

namespace Synemex.Etl.Data.Services;

public class TrainingRecordDataService : BaseDataService, ICreateData<TrainingRecord>, ICreateBulkData<TrainingRecord>, IUpdateData<TrainingRecord>, IDeleteData<TrainingRecord>
{
    /// <summary>
    /// Entity label passed into every OperationResult built here. Unlike timesheets, these results
    /// carry the record Id directly and no tenant.
    /// </summary>
    private const string TrainingRecordEntityType = "TrainingRecord";
    public TrainingRecordDataService(EtlConfiguration config, ILogger<TrainingRecordDataService> logger) : base(config, logger)
    {
    }


    public async Task<OperationResult> CreateAsync(TrainingRecord trainingRecord)
    {
        try
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                var parameters = new DynamicParameters();
                parameters.Add("@Id",trainingRecord.Id);
                parameters.Add("@OwnerId", trainingRecord.OwnerId);
                parameters.Add("@Name", trainingRecord.Name);
                parameters.Add("@Description", trainingRecord.Description);
                parameters.Add("@Detail", trainingRecord.Detail);
                parameters.Add("@CompletedDate", trainingRecord.CompletedDate);
                parameters.Add("@Source", trainingRecord.Source);
                parameters.Add("@Type", trainingRecord.Type);
                parameters.Add("@ExpiryDate", trainingRecord.ExpiryDate);
                parameters.Add("@ExtensionReason", trainingRecord.ExtensionReason);
                parameters.Add("@IsAccredited", trainingRecord.IsAccredited);
                parameters.Add("@IsVerified", trainingRecord.IsVerified);
                parameters.Add("@OrganisationName", trainingRecord.OrganisationName);
                parameters.Add("@DateCreated",trainingRecord.DateCreated);
                parameters.Add("@DateUpdated", trainingRecord.DateUpdated);
                // The output parameter must come back as exactly "Success" for the create to count
                // as succeeded.
                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                // The scalar result is discarded, and success depends only on the output
                // parameter. The timeout is 3000 seconds.
                await connection.ExecuteScalarAsync<int>("CreateTrainingRecord", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);

                var result = parameters.Get<string>(ResultParamName);

                // A null or differently cased result counts as a failure, and its text becomes the
                // message.
                return result == "Success" ? new OperationResult(true, trainingRecord.Id, TrainingRecordEntityType, Logger) :
                new OperationResult(false, result, trainingRecord.Id, TrainingRecordEntityType, Logger);
            }
        }
        catch (Exception e)
        {
            Logger.LogError(e,$"Problem creating a trainingRecord with ID {trainingRecord.Id}");
            // Exceptions are logged and returned as a failed result rather than thrown.
            return new OperationResult(false, e.Message, trainingRecord.Id, TrainingRecordEntityType, Logger);
        }
    }

    /// <summary>
    /// Bulk path: stage the whole list, then merge it into TrainingRecords for a single tenant. The
    /// tenant comes from the first record, so the list must be non-empty and belong to one tenant.
    /// Errors are logged and rethrown to the caller.
    /// </summary>
    public async Task CreateAsync(List<TrainingRecord> trainingRecords)
    {
        try
        {
            // The copy runs on its own connection outside any transaction, so rows written here
            // are not rolled back if the merge below fails.
            BulkCopy(trainingRecords);

            // The target is a CTE over TrainingRecords limited to @TenantId, so the DELETE branch
            // can only remove rows of that tenant. The source keeps only staged rows whose UserId
            // matches a User of that tenant and source, taking that user's UserKey. Any tenant row
            // whose Id is absent from that filtered source is deleted, including rows whose staged
            // copy found no user. Example: tenant rows A, B and C with staged rows A and B, where
            // B's user is missing, leave only A.
            var mergeUserQuery = @"
                WITH cte as (
select tr.[Id],
		                    tr.[UserKey],
		                    tr.[Name],
		                    tr.[Description],
		                    tr.[Detail],
		                    tr.[CompletedDate],
		                    tr.[Source],
		                    tr.[Type],
		                    tr.[ExpiryDate],
		                    tr.[ExtensionReason],
		                    tr.[IsAccredited],
		                    tr.[IsVerified],
		                    tr.[OrganisationName],
		                    tr.[DateCreated],
		                    tr.[DateUpdated],
		                    tr.[TenantId],
							tr.[EtlRecordUpdated]
from TrainingRecords as tr
WHERE tr.TenantId = @TenantId
)
 MERGE 
		        cte AS tgt
		        USING (
select tr.[Id],
		                    u.[UserKey],
		                    tr.[Name],
		                    tr.[Description],
		                    tr.[Detail],
		                    tr.[CompletedDate],
		                    tr.[Source],
		                    tr.[Type],
		                    tr.[ExpiryDate],
		                    tr.[ExtensionReason],
		                    tr.[IsAccredited],
		                    tr.[IsVerified],
		                    tr.[OrganisationName],
		                    tr.[DateCreated],
		                    tr.[DateUpdated],
		                    tr.[TenantId]
from TrainingRecordsRaw as tr
INNER JOIN [dbo].[User] as u on tr.UserId = u.Id and u.TenantId = @TenantId and u.Source = @Source
				) AS src
		        ON (tgt.TenantId = src.TenantId and tgt.Id = src.Id)
				WHEN MATCHED AND EXISTS (
	SELECT    tgt.[Name],
		                    tgt.[Description],
		                    tgt.[Detail],
		                    tgt.[CompletedDate],
		                    tgt.[Source],
		                    tgt.[Type],
		                    tgt.[ExpiryDate],
		                    tgt.[ExtensionReason],
		                    tgt.[IsAccredited],
		                    tgt.[IsVerified],
		                    tgt.[OrganisationName],
		                    tgt.[DateCreated],
		                    tgt.[DateUpdated]
	EXCEPT
	SELECT src.[Name],
		                    src.[Description],
		                    src.[Detail],
		                    src.[CompletedDate],
		                    src.[Source],
		                    src.[Type],
		                    src.[ExpiryDate],
		                    src.[ExtensionReason],
		                    src.[IsAccredited],
		                    src.[IsVerified],
		                    src.[OrganisationName],
		                    src.[DateCreated],
		                    src.[DateUpdated]
) THEN UPDATE SET [Name] = src.[Name],
		                    [Description] = src.[Description],
		                    [Detail] = src.[Detail],
		                    [CompletedDate] = src.[CompletedDate],
		                    [Source] = src.[Source],
		                    [Type] = src.[Type],
		                    [ExpiryDate] = src.[ExpiryDate],
		                    [ExtensionReason] = src.[ExtensionReason],
		                    [IsAccredited] = src.[IsAccredited],
		                    [IsVerified] = src.[IsVerified],
		                    [OrganisationName] = src.[OrganisationName],
		                    [DateCreated] = src.[DateCreated],
		                    [DateUpdated] = src.[DateUpdated],
							[EtlRecordUpdated] = GetDate()
		        WHEN NOT MATCHED BY Target THEN INSERT (
		                    [Id],
		                    [UserKey],
		                    [Name],
		                    [Description],
		                    [Detail],
		                    [CompletedDate],
		                    [Source],
		                    [Type],
		                    [ExpiryDate],
		                    [ExtensionReason],
		                    [IsAccredited],
		                    [IsVerified],
		                    [OrganisationName],
		                    [DateCreated],
		                    [DateUpdated],
		                    [TenantId]      
           )
		   values (
		                    src.[Id],
		                    src.[UserKey],
		                    src.[Name],
		                    src.[Description],
		                    src.[Detail],
		                    src.[CompletedDate],
		                    src.[Source],
		                    src.[Type],
		                    src.[ExpiryDate],
		                    src.[ExtensionReason],
		                    src.[IsAccredited],
		                    src.[IsVerified],
		                    src.[OrganisationName],
		                    src.[DateCreated],
		                    src.[DateUpdated],
		                    src.[TenantId])
				WHEN NOT MATCHED BY Source THEN DELETE;

				TRUNCATE TABLE TrainingRecordsRaw";

            // A matched row is rewritten only when the EXISTS...EXCEPT test finds a difference.
            // EXCEPT treats two NULLs as equal, so NULL against NULL is no change, while NULL
            // against a date is a change. Only rewritten rows get a new EtlRecordUpdated stamp.
            // UserKey and TenantId are set on insert and never touched by the update branch.
            using (var connection = new SqlConnection(ConnectionString))
            {
                // TenantId is read from the first record, so an empty list makes First throw
                // InvalidOperationException here after an empty bulk copy; that exception is
                // logged and rethrown. Source is a fixed literal matched against User.Source, not
                // the record's own Source. The returned count is the rows the batch reports as
                // affected, covering the merge's inserts, updates and deletes.
                var effectedRecords = await connection.ExecuteAsync(mergeUserQuery, new { TenantId = trainingRecords.First().TenantId, Source = "myshowcase" }, commandTimeout: 4500);

                Logger.LogInformation($"{effectedRecords} records handled");
            }
        }
        catch (Exception e)
        {
            // The exception is embedded in the message text, then rethrown so the caller sees bulk
            // failures.
            Logger.LogError($"Problem creating placements - Exception {e}");
            throw;
        }
    }
    /// <summary>
    /// Sends the editable fields to UpdateTrainingRecord. OwnerId, CompletedDate and DateCreated
    /// are not passed as parameters.
    /// </summary>
    public async Task<OperationResult> UpdateAsync(TrainingRecord trainingRecord)
    {
        try
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                var parameters = new DynamicParameters();
                parameters.Add("@Id", trainingRecord.Id);
                parameters.Add("@Name", trainingRecord.Name);
                parameters.Add("@Description", trainingRecord.Description);
                parameters.Add("@Detail", trainingRecord.Detail);
                parameters.Add("@Source", trainingRecord.Source);
                parameters.Add("@Type", trainingRecord.Type);
                parameters.Add("@ExpiryDate", trainingRecord.ExpiryDate);
                parameters.Add("@ExtensionReason", trainingRecord.ExtensionReason);
                parameters.Add("@IsAccredited", trainingRecord.IsAccredited);
                parameters.Add("@IsVerified", trainingRecord.IsVerified);
                parameters.Add("@OrganisationName", trainingRecord.OrganisationName);
                parameters.Add("@DateUpdated", trainingRecord.DateUpdated);
                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                await connection.ExecuteScalarAsync<int>("UpdateTrainingRecord", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);

                var result = parameters.Get<string>(ResultParamName);

                // Same outcome rule as create: only an exact "Success" counts.
                return result == "Success" ? new OperationResult(true, trainingRecord.Id, TrainingRecordEntityType, Logger) :
                new OperationResult(false, result, trainingRecord.Id, TrainingRecordEntityType, Logger);
            }
        }
        catch (Exception e)
        {
            Logger.LogError(e,$"Problem updating a trainingRecord with ID {trainingRecord.Id}");
            // Exceptions are logged and returned as a failed result, not thrown.
            return new OperationResult(false, e.Message, trainingRecord.Id, TrainingRecordEntityType, Logger);
        }
    }
    public async Task<OperationResult> DeleteAsync(TrainingRecord trainingRecord)
    {
        // Delegates to the base class with the table name and entity label, and returns its
        // OperationResult unchanged.
        return await SimpleDeleteAsync(trainingRecord.Id, "TrainingRecords", TrainingRecordEntityType);
    }

    /// <summary>
    /// Writes the list to TrainingRecordsRaw through SqlBulkCopy, which opens its own connection
    /// from the connection string. Mappings go by source column name, so the DataTable from
    /// ToDataTable must have columns named like the properties listed. OwnerId lands in the staging
    /// column UserId, which the merge joins to User.Id.
    /// </summary>
    private void BulkCopy(List<TrainingRecord> trainingRecords)
    {
        using (SqlBulkCopy s = new SqlBulkCopy(ConnectionString))
        {
            // The timeout is in seconds, so this is one hour. WriteToServer is synchronous, so the
            // calling async method blocks its thread for the whole copy.
            s.BulkCopyTimeout = 3600;
            s.DestinationTableName = "TrainingRecordsRaw";

            s.ColumnMappings.Add("Id", "Id");
            s.ColumnMappings.Add("OwnerId", "UserId");
            s.ColumnMappings.Add("Name", "Name");
            s.ColumnMappings.Add("Description", "Description");
            s.ColumnMappings.Add("Detail", "Detail");
            s.ColumnMappings.Add("CompletedDate", "CompletedDate");
            s.ColumnMappings.Add("Source", "Source");
            s.ColumnMappings.Add("Type", "Type");
            s.ColumnMappings.Add("ExpiryDate", "ExpiryDate");
            s.ColumnMappings.Add("ExtensionReason", "ExtensionReason");
            s.ColumnMappings.Add("IsAccredited", "IsAccredited");
            s.ColumnMappings.Add("IsVerified", "IsVerified");
            s.ColumnMappings.Add("OrganisationName", "OrganisationName");
            s.ColumnMappings.Add("DateCreated", "DateCreated");
            s.ColumnMappings.Add("DateUpdated", "DateUpdated");
            s.ColumnMappings.Add("TenantId", "TenantId");

            s.WriteToServer(trainingRecords.ToDataTable<TrainingRecord>());
        }
    }

    /// <summary>
    /// Inserts staged rows straight into TrainingRecords without matching existing ones. Each row's
    /// tenant comes from dbo.GetTenantForUser on its UserId, and only rows whose user exists in
    /// that tenant are inserted, with UserKey taken from that user. QueryAsync runs the INSERT, and
    /// any error is only logged, not rethrown. The staging table is not cleared here.
    /// </summary>
    private async Task HandleTrainingRecordsAsync()
    {
        var sql = @"INSERT INTO [dbo].[TrainingRecords](
		                    [Id],
		                    [UserKey],
		                    [Name],
		                    [Description],
		                    [Detail],
		                    [CompletedDate],
		                    [Source],
		                    [Type],
		                    [ExpiryDate],
		                    [ExtensionReason],
		                    [IsAccredited],
		                    [IsVerified],
		                    [OrganisationName],
		                    [DateCreated],
		                    [DateUpdated],
		                    [TenantId])
	                    SELECT 
		                    [Id],
		                    (SELECT top 1 UserKey from [dbo].[User] WHERE Id = [UserId] AND TenantId=(SELECT dbo.GetTenantForUser([UserId]))),
		                    [Name],
		                    [Description],
		                    [Detail],
		                    [CompletedDate],
		                    [Source],
		                    [Type],
		                    [ExpiryDate],
		                    [ExtensionReason],
		                    [IsAccredited],
		                    [IsVerified],
		                    [OrganisationName],
		                    [DateCreated],
		                    [DateUpdated],
		                    (SELECT dbo.GetTenantForUser([UserId]))
	                    FROM TrainingRecordsRaw
	                    WHERE 
		                    [UserId] IN (SELECT top 1 Id FROM [dbo].[User] WHERE Id = [UserId] AND TenantId=(SELECT dbo.GetTenantForUser([UserId])))";
        try
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                await connection.QueryAsync(sql, commandTimeout:6000);
            }
        }
        catch (Exception e)
        {
            Logger.LogError($"Problem loading ApprenticeshipTrainingRecords - {e}");
        }
    }
}
