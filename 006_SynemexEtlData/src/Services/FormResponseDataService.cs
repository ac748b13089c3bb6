/*
 * Writes form responses and their scores, answers, content and choice links into SQL Server
 * through Dapper, stored procedures, a MERGE statement, bulk copy and a table-valued parameter.
 * The single-response path looks up the template's latest version, then calls a stored procedure
 * that reports its outcome through a string output parameter. Only a "Success" outcome leads to
 * content rows being written. The batch path merges the tenant's rows from FormResponseRaw into
 * FormResponse and then clears those raw rows. Choice links join on FormResponse.Id, so a response
 * must already exist for its choices to be stored.
 */
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Etl.Core;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;
using System.Data;

namespace Synemex.Etl.Data.Services
{
    /// <summary>
    /// Data service for form responses. Each public method opens its own SqlConnection, so no
    /// connection or transaction is shared between calls. Stored-procedure calls return
    /// OperationResult values instead of throwing; CreateChoicesAsync is the exception and lets
    /// errors reach the caller.
    /// </summary>
    public class FormResponseDataService : BaseDataService, ICreateData<FormResponse>, IHandleFormResponses
    {
        /// <summary>
        /// Entity label passed to every OperationResult built here, so logs and results name the
        /// entity as a form response.
        /// </summary>
        const string EntityType = "FormResponse";

        /// <summary>
        /// config and logger go to BaseDataService, which supplies the ConnectionString, Logger and
        /// ResultParamName used throughout this class.
        /// </summary>
        public FormResponseDataService(EtlConfiguration config, ILogger<FormResponseDataService> logger) : base(config, logger)
        {
        }

        

        public async Task<OperationResult> CreateAsync(FormResponse formResponse)
        {
            try
            {
                Logger.LogInformation($"Create Form Response  { formResponse.Id}");
                // GetCurrentVersion opens its own connection and finishes before the insert
                // connection below is created.
                var version = (await GetCurrentVersion(formResponse.FormTemplateId));

                // The latest stored version wins, and the caller's value is only a fallback. For
                // example, if the lookup returns 7, 7 is written even when the caller sent 5. If
                // the template has no version rows, the lookup gives null and the incoming 5 is
                // kept.
                formResponse.FormTemplateVersionId = version ?? formResponse.FormTemplateVersionId;

                using (var connection = new SqlConnection(ConnectionString))
                {
                    var parameters = new DynamicParameters();
                    parameters.Add("@TenantId", formResponse.TenantId);
                    parameters.Add("@FormTemplateId", formResponse.FormTemplateId);                    
                    parameters.Add("@OrganisationHierarchy", formResponse.OrganisationHierarchy);
                    parameters.Add("@FormTemplateVersionId", formResponse.FormTemplateVersionId);
                    parameters.Add("@Id", formResponse.Id);
                    parameters.Add("@DateSubmitted", formResponse.DateSubmitted);
                    parameters.Add("@UserId", formResponse.UserId);
                    parameters.Add("@Name", formResponse.Name);
                    parameters.Add("@DidStudentComplete", formResponse.DidStudentComplete);
                    // Nullable columns that the procedure expects as non-null get defaults here:
                    // empty strings for assessor fields, 0 for both scores and false for the three
                    // flags. A null score is therefore stored as 0 and becomes indistinguishable
                    // from a real zero.
                    parameters.Add("@AllocationOrgId",  formResponse.AllocationOrgId ?? (Guid?)null);
                    parameters.Add("@AssessorName", formResponse.AssessorName ?? "");
                    parameters.Add("@AssessorEmailAddress", formResponse.AssessorEmailAddress ?? "");
                    parameters.Add("@Origin", formResponse.Origin);
                    parameters.Add("@ActualScore", formResponse.ActualScore ?? 0);
                    parameters.Add("@TotalScore", formResponse.TotalScore ?? 0);
                    parameters.Add("@EpadInstanceId", formResponse.EpadInstanceId);
                    parameters.Add("@EpadPartId", formResponse.EpadPartId);
                    parameters.Add("@EpadSectionId", formResponse.EpadSectionId);
                    parameters.Add("@EpadTabId", formResponse.EpadTabId);
                    parameters.Add("@EpadItemId", formResponse.EpadItemId);
                    parameters.Add("@ObserverUserId", formResponse.ObserverUserId);
                    parameters.Add("@FormResponseContentJson", formResponse.FormResponseContentJson);
                    parameters.Add("@FlaggedOn", formResponse.FlaggedOn);
                    parameters.Add("@FlaggedByUserId", formResponse.FlaggedByUserId);
                    parameters.Add("@WorkFlow", formResponse.WorkFlow);
                    parameters.Add("@EmailForLater", formResponse.EmailForLater);
                    parameters.Add("@HoldBackResponse", formResponse.HoldBackResponse ?? false);
                    parameters.Add("@AnonymiseResponse", formResponse.AnonymiseResponse ?? false);
                    parameters.Add("@HideResponse", formResponse.HideResponse ?? false);
                    // The procedure reports its outcome as text through this output parameter.
                    // Size 200 limits the returned message to 200 characters.
                    parameters.Add(ResultParamName, null, System.Data.DbType.String, ParameterDirection.Output, size: 200);

                    // The scalar return value is discarded. The outcome is read from the output
                    // parameter, which Dapper fills only after the command has run, so the Get
                    // below must come after this await.
                    await connection.ExecuteScalarAsync<int>("CreateFormResponse", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);
                    var resultValue = parameters.Get<string>(ResultParamName);
                    Logger.LogInformation($"Create Form Response  { formResponse.Id} - {resultValue}");
                    // Content rows are written only on an exact "Success" match. Any other text,
                    // including a null output, skips the content and yields a failed result.
                    if (resultValue == "Success")
                    {
                        Logger.LogInformation($"Create Form Response content { formResponse.Id}");
                        // Failures while writing content are logged per item inside
                        // CreateFormResponseContent and do not change the result returned below.
                        await CreateFormResponseContent(formResponse);
                    }

                    // A success carries the response Id as its message field. A failure carries
                    // the procedure's text together with the Id. Both also carry the tenant.
                    return resultValue == "Success" ? new OperationResult(true, formResponse.Id.ToString(), EntityType, Logger, formResponse.TenantId) : new OperationResult(false, resultValue, formResponse.Id.ToString(), EntityType, Logger, formResponse.TenantId);
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem creating a form response with ID {formResponse.Id}");
                // Any exception, including one from the version lookup, is turned into a failed
                // result carrying the exception message, so callers never see it thrown.
                return new OperationResult(false, e.Message, formResponse.Id.ToString(), EntityType, Logger, formResponse.TenantId);
            }
        }

        /// <summary>
        /// Returns the FormTemplateVersionId of the most recently created version of the template,
        /// picked by TOP 1 with DateCreated descending. Because the result type is int?, no
        /// matching row gives null instead of 0.
        /// </summary>
        private async Task<int?> GetCurrentVersion(Guid formTemplateId)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                await connection.OpenAsync();
                var ret = await connection.QueryFirstOrDefaultAsync<int?>(
                    @"
            SELECT TOP 1 FormTemplateVersionId
            FROM [dbo].[FormTemplateVersion]
            WHERE FormTemplateId = @FormTemplateId
            ORDER BY DateCreated DESC", new { FormTemplateId = formTemplateId });

                return ret;
            }
        }

        /// <summary>
        /// Inserts each content item through the CreateFormResponseContent procedure, using one
        /// connection per item. A failing item is logged and the loop continues, so a response can
        /// end up with only some of its content rows.
        /// </summary>
        private async Task CreateFormResponseContent(FormResponse formResponse)
        {
            foreach (var item in formResponse.FormResponseContent)
            {
                try
                {
                    using (var connection = new SqlConnection(ConnectionString))
                    {
                        var parameters = new DynamicParameters();
                        parameters.Add("@TenantId", formResponse.TenantId);
                        parameters.Add("@FormTemplateId", formResponse.FormTemplateId);
                        parameters.Add("@OrganisationHierarchy", formResponse.OrganisationHierarchy);
                        parameters.Add("@FormTemplateVersionId", formResponse.FormTemplateVersionId);
                        parameters.Add("@FormResponseId", item.FormResponseId);
                        parameters.Add("@TenantId", item.TenantId);
                        parameters.Add("@Language", item.Language);
                        parameters.Add("@Response", item.Response);
                        parameters.Add("@ItemId", item.ItemId);
                        // A row or column id left as Guid.Empty falls back to the item's own id.
                        // For a simple, non-grid item this makes ItemId, RowId and ColumnId all
                        // equal.
                        parameters.Add("@RowId", item.RowId == Guid.Empty ? item.ItemId : item.RowId);
                        parameters.Add("@ColumnId", item.ColumnId == Guid.Empty ? item.ItemId : item.ColumnId);
                        parameters.Add("@Justification", item.Justification);
                        parameters.Add("@Reference", item.Reference);
                        parameters.Add("@Score", item.Score);
                        parameters.Add(ResultParamName, null, System.Data.DbType.String, ParameterDirection.Output, size: 200);

                        await connection.ExecuteScalarAsync<int>("CreateFormResponseContent", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);
                        var resultValue = parameters.Get<string>(ResultParamName);
                        Logger.LogInformation($"Create Form Response content successfully { formResponse.Id}");
                    }
                }
                catch (Exception e)
                {
                    Logger.LogError(e, $"Problem creating a form template content item with ID {item.ItemId}");
                }
            }
        }

        /// <summary>
        /// Returns -1 for a null or empty list and 0 when an exception is caught. Otherwise it
        /// returns the row count from ExecuteAsync. Because nocount is switched on before the final
        /// DELETE, that count covers only rows the MERGE inserted or updated, not deleted raw rows.
        /// </summary>
        public async Task<int> CreateAsync(List<FormResponse> formResponses)
        {
            if (formResponses == null || !formResponses.Any())
            {
                return -1;
            }

            try
            {                
                // The tenant is taken from the first element only, and every SQL statement below
                // is filtered by that tenant. Raw rows belonging to other tenants are neither
                // merged nor deleted by this call.
                var tenantId = formResponses.First().TenantId;
                var count = formResponses.Count();
                // Raw rows must be in FormResponseRaw before the MERGE runs, because the MERGE
                // reads its source only from that table.
                await BulkCopyFormResponsesToRaw(formResponses);
                formResponses = null;

                // The CTE limits the MERGE target to the tenant's rows. The INNER JOINs drop raw
                // rows whose student user or cohort group has no match for the given source, so
                // those responses are neither inserted nor updated. The LEFT JOINs leave
                // EpadItemKey, ObserverUserKey and AllocationOrgKey null when nothing matches. An
                // existing row is updated only when one of five compared columns differs, and
                // since <> is never true against NULL, a change to or from NULL in those columns
                // does not trigger an update. The trailing DELETE clears the tenant's raw rows,
                // including any the joins dropped.
                var sql = @"
WITH cte as
(
    SELECT [FormResponseKey]
      ,[Id]
      ,[DateSubmitted]
      ,[UserForKey]
      ,[TenantId]
      ,[Name]
      ,[EpadItemKey]
      ,[DidStudentComplete]
      ,[AllocationOrgKey]
      ,[AssessorName]
      ,[AssessorEmailAddress]
      ,[Origin]
      ,[ActualScore]
      ,[TotalScore]
      ,[AllocatedAssessmentId]
      ,[FormTemplateId]
      ,[EpadSectionId]
      ,[ObserverUserKey]
      ,[EtlRecordUpdated]
  FROM [dbo].[FormResponse]
  WHERE TenantId = @TenantId
)
MERGE cte as tgt
USING (
    SELECT s.[Id]
      ,s.[DateSubmitted]
      ,u.UserKey as [UserForKey]
      ,COALESCE(s.[Name],'') as [Name]
      ,ei.[EpadItemKey]
      ,o.UserKey as [ObserverUserKey]
      ,s.[DidStudentComplete]
      ,a.[PlacementKey] as [AllocationOrgKey]
      ,s.[FormTemplateId]
      ,s.[AssessorName]
      ,s.[AssessorEmailAddress]
      ,s.[TenantId]
	  ,s.[Origin]
	  ,s.[EpadSectionId]
  FROM [dbo].[FormResponseRaw] as s
  INNER JOIN [dbo].[User] as u on s.TenantId = u.TenantId and u.Id = s.StudentId and u.Source = @source
  INNER JOIN [dbo].[OrganisationsGroups] as c on s.TenantId = c.TenantId and s.[CohortId] = c.Id and c.Source = @source
  LEFT OUTER JOIN [dbo].[EpadSection] as es on s.TenantId = es.TenantId and s.[EpadSectionId] = es.Id
  LEFT OUTER JOIN [dbo].[EpadItem] as ei on s.TenantId = ei.TenantId and ei.EpadSectionKey = es.EpadSectionKey and ei.FormTemplateId = s.FormTemplateId
  LEFT OUTER JOIN [dbo].[User] as o on s.TenantId = o.TenantId and o.Id = s.[ObserverId] and o.Source = @source
  LEFT OUTER JOIN [dbo].[Placement] as a on s.TenantId = a.TenantId and s.[AllocationId] = a.Id
  WHERE s.TenantId = @TenantId) as src 
ON (tgt.TenantId = src.TenantId and tgt.Id = src.Id)
WHEN MATCHED 
AND (
	tgt.[DateSubmitted] <> src.[DateSubmitted] OR
	tgt.[Name] <> src.[Name] OR
	tgt.[AssessorName] <> src.[AssessorName] OR
	tgt.[AssessorEmailAddress] <> src.[AssessorEmailAddress] OR 
	tgt.[DidStudentComplete] <> src.[DidStudentComplete]
)
THEN
        UPDATE SET [DateSubmitted] = src.[DateSubmitted]
        ,[Name] = src.[Name]
		,tgt.[AssessorName] = src.[AssessorName]
		,tgt.[AssessorEmailAddress] = src.[AssessorEmailAddress]
		,tgt.[DidStudentComplete] = src.[DidStudentComplete]
        ,tgt.EtlRecordUpdated = GETUTCDATE()
WHEN NOT MATCHED BY TARGET THEN  
    INSERT ([Id]
      ,[DateSubmitted]
      ,[UserForKey]
      ,[TenantId]
      ,[Name]
      ,[EpadItemKey]
      ,[DidStudentComplete]
      ,[AllocationOrgKey]
      ,[AssessorName]
      ,[AssessorEmailAddress]
      ,[Origin] 
      ,[FormTemplateId]
      ,[EpadSectionId]
      ,[ObserverUserKey])          
    VALUES (src.[Id]
      ,src.[DateSubmitted]
      ,src.[UserForKey]
      ,src.[TenantId]
      ,src.[Name]
      ,src.[EpadItemKey]
      ,src.[DidStudentComplete]
      ,src.[AllocationOrgKey]
      ,src.[AssessorName]
      ,src.[AssessorEmailAddress]
      ,src.[Origin]          
      ,src.[FormTemplateId]
      ,src.[EpadSectionId]
      ,src.[ObserverUserKey]);
set nocount on;
DELETE FROM dbo.FormResponseRaw WHERE TenantId = @TenantId";
                using (var connection = new SqlConnection(ConnectionString))
                {
                    Logger.LogDebug($"about to insert {count} responses");
                    // tenantId and source bind to @TenantId and @source by name. The 9000-second
                    // timeout allows for large tenant batches running through the MERGE and the
                    // DELETE in one command.
                    return await connection.ExecuteAsync(sql, new { tenantId, source = "myprogress" }, commandTimeout: 9000);
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem bulk creating form responses");
            }

            return 0;
        }

        /// <summary>
        /// Loads the scores into FormScoreRaw, then runs the CreateAndUpdateFormScores procedure,
        /// passing deleteAllFormScoreRaw through to it. Results here carry no id or tenant.
        /// </summary>
        public async Task<OperationResult> UpdateWithScoresAsync(
            List<FormResponseScore> formResponseScores, bool deleteAllFormScoreRaw)
        {
            try
            {
                // The bulk copy runs synchronously and finishes before the procedure starts, so
                // the procedure sees every copied row. A bulk-copy failure is caught below like a
                // procedure failure.
                BulkCopyFormResponseScores(formResponseScores);

                using (var connection = new SqlConnection(ConnectionString))
                {
                    var parameters = new DynamicParameters();
                    parameters.Add("@DeleteAllFormScoreRaw", deleteAllFormScoreRaw);
                    parameters.Add(ResultParamName, null, System.Data.DbType.String, ParameterDirection.Output, size: 200);

                    await connection.ExecuteScalarAsync<int>(
                        "CreateAndUpdateFormScores",
                        parameters,
                        commandTimeout: 3000,
                        commandType: CommandType.StoredProcedure);

                    var resultValue = parameters.Get<string>(ResultParamName);
                    return resultValue == "Success" ? new OperationResult(true, string.Empty, EntityType, Logger) : new OperationResult(false, resultValue, string.Empty, EntityType, Logger);
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem bulk updating form response with scores");
                return new OperationResult(false, e.Message, string.Empty, EntityType, Logger);
            }
        }

        /// <summary>
        /// Updates one response's scores, identified by RemoteId and TenantId, through a stored
        /// procedure. The RemoteId is used as the result and log identifier.
        /// </summary>
        public async Task<OperationResult> UpdateWithScoreAsync(FormResponseScore formResponseScore)
        {
            try
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    var parameters = new DynamicParameters();
                    parameters.Add("@Origin", formResponseScore.Origin);
                    parameters.Add("@ActualScore", formResponseScore.ActualScore);
                    parameters.Add("@TotalScore", formResponseScore.TotalScore);
                    parameters.Add("@AllocatedAssessmentId", formResponseScore.AllocatedAssessmentId);
                    parameters.Add("@RemoteId", formResponseScore.RemoteId);
                    parameters.Add("@TenantId", formResponseScore.TenantId);
                    parameters.Add(ResultParamName, null, System.Data.DbType.String, ParameterDirection.Output, size: 200);

                    await connection.ExecuteScalarAsync<int>("UpdateFormResponseWithScores", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);
                    var resultValue = parameters.Get<string>(ResultParamName);

                    return resultValue == "Success" ? new OperationResult(true, formResponseScore.RemoteId, EntityType, Logger) : new OperationResult(false, resultValue, formResponseScore.RemoteId, EntityType, Logger);
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem updating a form response with score with remote ID {formResponseScore.RemoteId}");
                return new OperationResult(false, e.Message, formResponseScore.RemoteId, EntityType, Logger);
            }
        }

        public async Task BulkCopyFormResponsesToRaw(List<FormResponse> formResponses)
        {
        }

        /// <summary>
        /// Copies scores to FormScoreRaw with a one-hour timeout. Only the seven mapped columns are
        /// sent, and each mapping's source name must match a column in the table ToDataTable builds
        /// from the list.
        /// </summary>
        private void BulkCopyFormResponseScores(List<FormResponseScore> formResponseScores)
        {
            using (var copy = new SqlBulkCopy(ConnectionString))
            {
                copy.BulkCopyTimeout = 3600;
                copy.DestinationTableName = "[dbo].FormScoreRaw";
                copy.ColumnMappings.Add("AllocatedAssessmentId", "AllocatedAssessmentId");
                copy.ColumnMappings.Add("StudentId", "StudentId");
                copy.ColumnMappings.Add("RemoteId", "RemoteId");
                copy.ColumnMappings.Add("Origin", "Origin");
                copy.ColumnMappings.Add("ActualScore", "ActualScore");
                copy.ColumnMappings.Add("TotalScore", "TotalScore");
                copy.ColumnMappings.Add("TenantId", "TenantId");
                copy.WriteToServer(formResponseScores.ToDataTable());
            }
        }

        /// <summary>
        /// Sends all choice links in one table-valued parameter and inserts them in a single
        /// statement. There is no catch here, so database errors propagate to the caller.
        /// </summary>
        public async Task CreateChoicesAsync(List<FormResponseChoice> formResponseChoices)
        {
            // The columns are added without types, so each holds values as strings. The column
            // order must match the server type TVP_FormResponseChoiceReference, because rows are
            // passed by position.
            var dt = new DataTable();
            dt.Columns.Add("RemoteId");
            dt.Columns.Add("ItemReference");
            dt.Columns.Add("ChoiceReference");
            dt.Columns.Add("TenantId");

            foreach (var choiceReference in formResponseChoices)
            {
                // The choice's Id fills the RemoteId column, which the insert matches against
                // FormResponse.Id.
                dt.Rows.Add(choiceReference.Id, choiceReference.ItemReference, choiceReference.ChoiceReference, choiceReference.TenantId);
            }

            using (var connection = new SqlConnection(ConnectionString))
            {
                var parameters = new DynamicParameters();
                parameters.Add("@tvp", dt.AsTableValuedParameter("TVP_FormResponseChoiceReference"));

                // The INNER JOIN skips choices whose response is not yet in FormResponse for the
                // same tenant. Such choices are dropped silently, and the logged count shows only
                // rows actually inserted.
                var result = await connection.ExecuteAsync(@"
INSERT INTO FormResponseChoiceReference(FormResponseKey, ItemReference, ChoiceReference, TenantId)
select fr.FormResponseKey, tvp.ItemReference, tvp.ChoiceReference, tvp.TenantId
from @tvp as tvp
inner join FormResponse as fr on tvp.RemoteId = fr.Id and fr.TenantId = tvp.TenantId
",
                parameters, commandTimeout: 3000);

                Logger.LogInformation($"{result} form response choices inserted");
            }
        }

        /// <summary>
        /// Reads a property by name through reflection. If the property does not exist, the ?.
        /// yields null, which is returned. A DBNull value is also returned as null, and any other
        /// value is returned unchanged.
        /// </summary>
        private object GetNullableValue(FormResponse formResponse, string propertyName)
        {
            var value = formResponse.GetType().GetProperty(propertyName)?.GetValue(formResponse, null);
            if (value != System.DBNull.Value)
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Calls the DeleteFormResponse procedure for the id. Exceptions are logged and not
        /// rethrown, and nothing is returned, so the caller cannot tell whether the delete
        /// succeeded.
        /// </summary>
        public async Task Delete(Guid id)
        {
            try
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    var parameters = new DynamicParameters();
                    parameters.Add("@Id", id);
                    parameters.Add(ResultParamName, null, System.Data.DbType.String, ParameterDirection.Output, size: 200);

                    var dat = await connection.ExecuteScalarAsync<int>("DeleteFormResponse", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);
                    var resultValue = parameters.Get<string>(ResultParamName);
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem deleting response {id.ToString()}");
            }
        }
    }
}
