/*
 * Writes a form template and its nested version tree to SQL Server through stored procedures
 * called with Dapper, opening a new connection for every call. CreateAsync is the entry point:
 * once the template procedure reports "Success" through an output parameter, it descends into the
 * version, then the version's properties, tags and content items, and for each content item its
 * properties, rows and columns, then the properties of each row and column. A child level is
 * written only when its parent's procedure reports "Success". Failures are handled differently by
 * level: version-property and tag failures are logged and skipped, while content-level failures
 * are rethrown up to the version step, which turns them into a failed OperationResult. No
 * transaction spans the calls, so rows already written stay written when a later call fails.
 */
using System.Data;
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;

namespace Synemex.Etl.Data.Services;

/// <summary>
/// Exposes creation of a whole template tree through ICreateData&lt;FormTemplate&gt;; every other
/// method is private and reached only from CreateAsync.
/// </summary>
public class FormTemplateVersionDataService :
    BaseDataService,
    ICreateData<FormTemplate>,
    IHandleFormTemplateVersion

{
    /// <summary>
    /// Label passed to every OperationResult, whether the result describes the template or its
    /// version.
    /// </summary>
    private const string EntityType = "FormTemplateVersion";

    /// <summary>
    /// Adds no state of its own; the connection string, logger and output parameter name used below
    /// are inherited.
    /// </summary>
    public FormTemplateVersionDataService(EtlConfiguration config, 
        ILogger<FormTemplateVersionDataService> logger) : base(config, logger)
    {
    }

    /// <summary>
    /// Saves the template row, then its version tree. A version that fails after the template
    /// succeeded is returned as the failed result.
    /// </summary>
    public async Task<OperationResult> CreateAsync(FormTemplate formTemplate)
    {
        try
        {
            // Dapper opens this closed connection for the call and closes it afterwards; the using
            // disposes it when the method exits.
            using var connection = new SqlConnection(ConnectionString);
            var parameters = new DynamicParameters();
            parameters.Add("@FormTemplateId", formTemplate.FormTemplateId);
            parameters.Add("@OrganisationHierarchy", formTemplate.OrganisationHierarchy);
            parameters.Add("@TenantId", formTemplate.TenantId);
            parameters.Add("@CreatedBy", formTemplate.CreatedBy);
            // Every procedure here reports its outcome as text in this output parameter, with room
            // for up to 200 characters.
            parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

            // The scalar return value is discarded; the outcome is read only from the output
            // parameter. commandTimeout is in seconds, the unit Dapper and SqlClient use.
            await connection.ExecuteScalarAsync<int>("CreateFormTemplate", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);
            // Dapper fills output parameters only after the command has completed, so this read
            // must follow the awaited call.
            var resultValue = parameters.Get<string>(ResultParamName);

            // Exact, case-sensitive match. A null or any other text skips the version step and
            // produces a failure result carrying that text as its message.
            if (resultValue == "Success")
            {
                // Example: the template row is written and reports "Success", but the version
                // procedure returns other text. That failed version result is returned as is, and
                // the template row remains in the database.
                var versionResult = await CreateFormTemplateVersion(formTemplate.FormTemplateVersion);
                if (!versionResult.IsSuccess)
                    return versionResult;
            }

            // Evaluates the same value a second time; a success result identifies the template by
            // its id, while a failure also carries the procedure's text.
            return resultValue == "Success"
                ? new OperationResult(true,
                    formTemplate.FormTemplateId.ToString(), 
                    EntityType,
                    Logger,
                    formTemplate.TenantId)
                : new OperationResult(false,
                    resultValue,
                    formTemplate.FormTemplateId.ToString(), 
                    EntityType, 
                    Logger,
                    formTemplate.TenantId);
        }
        catch (Exception e)
        {
            // Catches connection errors, timeouts and other exceptions from the template call
            // itself. Version-step failures arrive as results rather than exceptions, because that
            // method catches its own.
            Logger.LogError(e, $"Problem creating a form template with ID {formTemplate.FormTemplateId}");
            return new OperationResult(false,
                e.Message, 
                formTemplate.FormTemplateId.ToString(),
                EntityType,
                Logger,
                formTemplate.TenantId);
        }
    }

    /// <summary>
    /// Writes the version row, then its children in a fixed order: properties, tags, content. It
    /// returns success only on the version procedure's own outcome, not on whether the children
    /// were written.
    /// </summary>
    private async Task<OperationResult> CreateFormTemplateVersion(FormTemplateVersion formTemplateVersion)
    {
        try
        {
            using var connection = new SqlConnection(ConnectionString);
            var parameters = new DynamicParameters();
            parameters.Add("@TenantId", formTemplateVersion.TenantId);
            parameters.Add("@OrganisationHierarchy", formTemplateVersion.OrganisationHierarchy);
            parameters.Add("@FormTemplateId", formTemplateVersion.FormTemplateId);
            parameters.Add("@FormTemplateVersionId", formTemplateVersion.FormTemplateVersionId);
            parameters.Add("@CreatedBy", formTemplateVersion.CreatedBy);
            parameters.Add("@DateCreated", formTemplateVersion.DateCreated);
            parameters.Add("@DateUpdated", formTemplateVersion.DateUpdated);
            parameters.Add("@DatePublished", formTemplateVersion.DatePublished);
            parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

            await connection.ExecuteScalarAsync<int>("CreateFormTemplateVersion", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);
            var resultValue = parameters.Get<string>(ResultParamName);

            // Children are written only after the version row reports "Success".
            if (resultValue == "Success")
            {
                // Property and tag failures inside these two calls are logged and skipped, so this
                // step continues to content. A null list still throws here, because each foreach
                // sits outside its try.
                await CreateFormTemplateVersionProperties(formTemplateVersion.FormTemplateVersionProperties);
                await CreateFormTemplateTags(formTemplateVersion.FormTemplateVersionTag);
                // Any exception rethrown from the content tree ends up in the catch below. The
                // version then fails, but properties, tags and content items already written
                // remain.
                await CreateFormTemplateContent(formTemplateVersion.FormTemplateVersionContent);
            }

            // A non-"Success" outcome fails without having written any children.
            return resultValue == "Success"
                ? new OperationResult(true,
                    formTemplateVersion.FormTemplateVersionId.ToString(), 
                    EntityType,
                    Logger,
                    formTemplateVersion.TenantId)
                : new OperationResult(false,
                    resultValue,
                    formTemplateVersion.FormTemplateVersionId.ToString(), 
                    EntityType, 
                    Logger,
                    formTemplateVersion.TenantId);
        }
        catch (Exception e)
        {
            Logger.LogError(e, $"Problem creating a form template version with ID {formTemplateVersion.FormTemplateId}");
            // This catch also receives exceptions rethrown from the content tree and from null
            // child lists, reporting them as a failed version with the exception message.
            return new OperationResult(false,
                e.Message, 
                formTemplateVersion.FormTemplateId.ToString(),
                EntityType,
                Logger,
                formTemplateVersion.TenantId);
        }
    }

    /// <summary>
    /// Writes one properties row per entry, each over its own connection. An empty list writes
    /// nothing.
    /// </summary>
    private async Task CreateFormTemplateVersionProperties(List<FormTemplateVersionProperties> formTemplateVersionProperties)
    {
        // Each item has its own try, so one failed row is logged and the loop moves on to the
        // next.
        foreach (var ftvc in formTemplateVersionProperties)
        {
            try
            {
                using var connection = new SqlConnection(ConnectionString);
                var parameters = new DynamicParameters();
                parameters.Add("@TenantId", ftvc.TenantId);
                parameters.Add("@OrganisationHierarchy", ftvc.OrganisationHierarchy);
                parameters.Add("@FormTemplateId", ftvc.FormTemplateId);
                parameters.Add("@FormTemplateVersionId", ftvc.FormTemplateVersionId);
                parameters.Add("@Language", ftvc.Language);
                // Null Name and Description are sent as empty strings rather than database nulls.
                parameters.Add("@Name", ftvc.Name??"");
                parameters.Add("@Description", ftvc.Description??"");
                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                // The procedure's reported outcome is read but does not affect the loop, so a
                // non-"Success" outcome is neither logged nor returned.
                await connection.ExecuteScalarAsync<int>("CreateFormTemplateVersionProperties", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);
                var resultValue = parameters.Get<string>(ResultParamName);
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem creating a FormTemplateVersionProperties tag item with formtemplate version {ftvc.FormTemplateVersionId}");
            }
        }
    }
    
    /// <summary>
    /// Writes one tag row per entry with the same swallow-and-continue behaviour: with three tags
    /// where the second throws, the first and third are still written.
    /// </summary>
    private async Task CreateFormTemplateTags(List<FormTemplateVersionTag> formTemplateVersionTags)
    {
        foreach (var ftvc in formTemplateVersionTags)
        {
            try
            {
                using var connection = new SqlConnection(ConnectionString);
                var parameters = new DynamicParameters();
                parameters.Add("@TenantId", ftvc.TenantId);
                parameters.Add("@OrganisationHierarchy", ftvc.OrganisationHierarchy);
                parameters.Add("@FormTemplateId", ftvc.FormTemplateId);
                parameters.Add("@FormTemplateVersionId", ftvc.FormTemplateVersionId);
                parameters.Add("@Value", ftvc.Value);
                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                await connection.ExecuteScalarAsync<int>("CreateFormTemplateVersionTag", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);
                var resultValue = parameters.Get<string>(ResultParamName);
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem creating a form template tag item with value " + ftvc.Value);
            }
        }
    }

    /// <summary>
    /// Writes each content item and then its sub-tree. Unlike properties and tags, a failure here
    /// is logged and rethrown, which stops the remaining items.
    /// </summary>
    private async Task CreateFormTemplateContent(List<FormTemplateVersionContent> formTemplateVersionContent)
    {
        foreach (var ftvc in formTemplateVersionContent)
        {
            try
            {
                using var connection = new SqlConnection(ConnectionString);
                var parameters = new DynamicParameters();
                parameters.Add("@TenantId", ftvc.TenantId);
                parameters.Add("@OrganisationHierarchy", ftvc.OrganisationHierarchy);
                parameters.Add("@FormTemplateId", ftvc.FormTemplateId);
                parameters.Add("@FormTemplateVersionId", ftvc.FormTemplateVersionId);
                parameters.Add("@ItemId", ftvc.ItemId);
                parameters.Add("@ItemType", ftvc.ItemType);
                parameters.Add("@ItemReference", ftvc.ItemReference);
                parameters.Add("@Ordinal", ftvc.Ordinal);
                parameters.Add("@SectionId", ftvc.SectionId);
                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                await connection.ExecuteScalarAsync<int>("CreateFormTemplateVersionContent", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);
                var resultValue = parameters.Get<string>(ResultParamName);

                // Sub-items are written only when the content item itself reports "Success".
                // Otherwise the loop moves quietly to the next item.
                if (resultValue == "Success")
                {
                    // Content properties are written for every successful item. Rows and columns
                    // below are attempted only when their lists have entries.
                    await CreateFormTemplateContentProperties(ftvc.FormTemplateVersionContentProperties);
                    // Any() throws on a null list; that exception is caught below and rethrown
                    // like any other failure.
                    if (ftvc.FormTemplateVersionContentRow.Any())
                    {
                        await CreateFormTemplateContentRows(ftvc.FormTemplateVersionContentRow);
                    }

                    if (ftvc.FormTemplateVersionContentColumn.Any())
                    {
                        await CreateFormTemplateContentColumns(ftvc.FormTemplateVersionContentColumn);
                    }
                }

            }
            catch (Exception e)
            {
                // Example: with three content items where the second throws, the first item and
                // its sub-tree stay written, the third is never attempted, and the version step
                // reports failure.
                Logger.LogError(e, $"Problem creating a form template content item with ID {ftvc.ItemId}");
                throw;
            }
        }
    }
    
    /// <summary>
    /// Writes per-item properties such as prompt and description. Prompt and Description are passed
    /// as they are, with no empty-string substitution.
    /// </summary>
    private async Task CreateFormTemplateContentProperties(List<FormTemplateVersionContentProperties> formTemplateVersionContentProperties)
    {
        foreach (var ftvc in formTemplateVersionContentProperties)
        {
            try
            {
                using var connection = new SqlConnection(ConnectionString);
                var parameters = new DynamicParameters();
                parameters.Add("@TenantId", ftvc.TenantId);
                parameters.Add("@OrganisationHierarchy", ftvc.OrganisationHierarchy);
                parameters.Add("@FormTemplateId", ftvc.FormTemplateId);
                parameters.Add("@FormTemplateVersionId", ftvc.FormTemplateVersionId);
                parameters.Add("@ItemId", ftvc.ItemId);
                parameters.Add("@Language", ftvc.Language);
                parameters.Add("@Prompt", ftvc.Prompt);
                parameters.Add("@Description", ftvc.Description);
                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                await connection.ExecuteScalarAsync<int>("CreateFormTemplateVersionContentProperties", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);
                var resultValue = parameters.Get<string>(ResultParamName);
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem creating a form template content column item with ID {ftvc.ItemId}");
                // Rethrowing aborts the rest of this list and the enclosing content item, and from
                // there the remaining content items.
                throw;
            }
        }
    }
    
    /// <summary>
    /// Writes each column with its ordinal and reference (a null reference is sent as ""), then its
    /// properties when the column reports "Success".
    /// </summary>
    private async Task CreateFormTemplateContentColumns(List<FormTemplateVersionContentColumn> formTemplateVersionContentColumn)
    {
        foreach (var ftvc in formTemplateVersionContentColumn)
        {
            try
            {
                using var connection = new SqlConnection(ConnectionString);
                var parameters = new DynamicParameters();
                parameters.Add("@TenantId", ftvc.TenantId);
                parameters.Add("@OrganisationHierarchy", ftvc.OrganisationHierarchy);
                parameters.Add("@FormTemplateId", ftvc.FormTemplateId);
                parameters.Add("@FormTemplateVersionId", ftvc.FormTemplateVersionId);
                parameters.Add("@ItemId", ftvc.ItemId);
                parameters.Add("@RowId", ftvc.RowId);
                parameters.Add("@ColumnId", ftvc.ColumnId);
                parameters.Add("@ColumnReference", ftvc.ColumnReference??"");
                parameters.Add("@Ordinal", ftvc.Ordinal);
                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                await connection.ExecuteScalarAsync<int>("CreateFormTemplateVersionContentColumn", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);
                var resultValue = parameters.Get<string>(ResultParamName);

                // A column whose procedure reports anything other than "Success" gets no
                // properties and raises no error.
                if (resultValue == "Success")
                {
                    await CreateFormTemplateVersionContentColumnProperties(ftvc.FormTemplateVersionContentColumnProperties);
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem creating a form template content column item with ID {ftvc.ItemId}");
                throw;
            }
        }
    }
    
    /// <summary>
    /// Writes one value per language for a column, keyed by item, row and column ids; the first
    /// failure is rethrown.
    /// </summary>
    private async Task CreateFormTemplateVersionContentColumnProperties(List<FormTemplateVersionContentColumnProperties> formTemplateVersionContentColumnProperties)
    {
        foreach (var ftvc in formTemplateVersionContentColumnProperties)
        {
            try
            {
                using var connection = new SqlConnection(ConnectionString);
                var parameters = new DynamicParameters();
                parameters.Add("@TenantId", ftvc.TenantId);
                parameters.Add("@OrganisationHierarchy", ftvc.OrganisationHierarchy);
                parameters.Add("@FormTemplateId", ftvc.FormTemplateId);
                parameters.Add("@FormTemplateVersionId", ftvc.FormTemplateVersionId);
                parameters.Add("@ItemId", ftvc.ItemId);
                parameters.Add("@RowId", ftvc.RowId);
                parameters.Add("@ColumnId", ftvc.ColumnId);
                parameters.Add("@Language", ftvc.Language);
                parameters.Add("@Value", ftvc.Value);
                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                await connection.ExecuteScalarAsync<int>("CreateFormTemplateVersionContentColumnProperties", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);
                var resultValue = parameters.Get<string>(ResultParamName);
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem creating a form template content column properties item with ID {ftvc.ItemId}");
                throw;
            }
        }
    }
    
    /// <summary>
    /// Writes one value per language for a row, keyed by item and row ids. It is called only for
    /// rows whose own procedure reported "Success".
    /// </summary>
    private async Task CreateFormTemplateVersionContentRowColumnProperties(List<FormTemplateVersionContentRowProperties> formTemplateVersionContentRowProperties)
    {
        foreach (var ftvc in formTemplateVersionContentRowProperties)
        {
            try
            {
                using var connection = new SqlConnection(ConnectionString);
                var parameters = new DynamicParameters();
                parameters.Add("@TenantId", ftvc.TenantId);
                parameters.Add("@OrganisationHierarchy", ftvc.OrganisationHierarchy);
                parameters.Add("@FormTemplateId", ftvc.FormTemplateId);
                parameters.Add("@FormTemplateVersionId", ftvc.FormTemplateVersionId);
                parameters.Add("@ItemId", ftvc.ItemId);
                parameters.Add("@RowId", ftvc.RowId);
                parameters.Add("@Language", ftvc.Language);
                parameters.Add("@Value", ftvc.Value);
                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                await connection.ExecuteScalarAsync<int>("CreateFormTemplateVersionContentRowProperties", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);
                var resultValue = parameters.Get<string>(ResultParamName);
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem creating a form template content column properties item with ID {ftvc.ItemId}");
                throw;
            }
        }
    }

    /// <summary>
    /// Writes each row with its ordinal and reference (a null reference is sent as ""), then its
    /// properties.
    /// </summary>
    private async Task CreateFormTemplateContentRows(List<FormTemplateVersionContentRow> formTemplateVersionContentRow)
    {
        foreach (var ftvc in formTemplateVersionContentRow)
        {
            try
            {
                using var connection = new SqlConnection(ConnectionString);
                var parameters = new DynamicParameters();
                parameters.Add("@TenantId", ftvc.TenantId);
                parameters.Add("@OrganisationHierarchy", ftvc.OrganisationHierarchy);
                parameters.Add("@FormTemplateId", ftvc.FormTemplateId);
                parameters.Add("@FormTemplateVersionId", ftvc.FormTemplateVersionId);
                parameters.Add("@ItemId", ftvc.ItemId);
                parameters.Add("@RowId", ftvc.RowId);
                parameters.Add("@RowReference", ftvc.RowReference??"");
                parameters.Add("@Ordinal", ftvc.Ordinal);
                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                await connection.ExecuteScalarAsync<int>("CreateFormTemplateVersionContentRow", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);
                var resultValue = parameters.Get<string>(ResultParamName);

                // Row properties follow only a "Success" outcome, mirroring the column handling.
                if (resultValue == "Success")
                {
                    await CreateFormTemplateVersionContentRowColumnProperties(ftvc.FormTemplateVersionContentRowProperties);
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem creating a form template content row item with ID {ftvc.ItemId}");
                throw;
            }
        }
    }
    
    /// <summary>
    /// Reads a property of the version by its name, using reflection.
    /// </summary>
    private object? GetNullableValue(FormTemplateVersion formTemplateVersion, string propertyName)
    {
        // The ?. makes an unknown property name yield null instead of throwing.
        var temp = formTemplateVersion.GetType().GetProperty(propertyName)?.GetValue(formTemplateVersion, null);
        // Turns DBNull.Value into null; any other value, null included, is returned unchanged.
        return temp != DBNull.Value ? temp : null;
    }
}
