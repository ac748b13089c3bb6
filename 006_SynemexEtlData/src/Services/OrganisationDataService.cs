/*
 * Writes organisation groups and user memberships of organisations to SQL Server through stored
 * procedures, either one record at a time or in batches. Single-record methods open a connection,
 * call a procedure that reports its outcome in an output parameter, and turn "Success" into a
 * successful OperationResult and any other text or exception into a failed one. Batch methods
 * first bulk-copy rows into the staging tables OrganisationsGroupsRaw or OrganisationUsersRaw and
 * then run SQL that processes those tables, so staging must finish before processing starts. Batch
 * failures are logged and rethrown rather than returned, and deletion goes through the base
 * class's soft-delete helper.
 */
using System.Data;
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Etl.Core;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;

namespace Synemex.Etl.Data.Services;

public class OrganisationDataService(EtlConfiguration config, ILogger<OrganisationDataService> logger) :
    BaseDataService(config, logger), ICreateData<OrganisationGroup>, IUpdateData<OrganisationGroup>,
    IHandleOrganisationData, IDeleteData<OrganisationGroup>
{
    /// <summary>
    /// Entity labels passed to OperationResult: this one tags organisation group records, and the
    /// next tags user-to-organisation memberships.
    /// </summary>
    private const string OrgEntityType = "Organisation";
    private const string OrgUserEntityType = "OrganisationUser";
    public async Task<OperationResult> HandleUserAddedToOrganisationAsync(string userId,
        string organisationId, Guid tenantId, bool isAdmin)
    {
        try
        {
            await using (var connection = new SqlConnection(ConnectionString))
            {
                var parameters = new DynamicParameters();
                parameters.Add("@OrganisationId", organisationId);
                parameters.Add("@UserId", userId);
                parameters.Add("@IsAdmin", isAdmin);
                parameters.Add("@TenantId", tenantId);
                // The procedure writes its outcome text here, and anything longer than 200
                // characters will not fit.
                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);
                await connection.ExecuteAsync("AddUserToOrganisationGroup", parameters,
                    commandType: CommandType.StoredProcedure);

                // Output parameter values can only be read after ExecuteAsync has completed, so
                // this read must stay after the call.
                var result = parameters.Get<string>(ResultParamName);

                // Only the exact text "Success" counts as success; any other value, including
                // null, yields a failed result that carries the returned text as its message.
                return result == "Success" ? new OperationResult(true, organisationId, OrgUserEntityType, Logger,tenantId) : new OperationResult(false, result, organisationId, OrgUserEntityType,Logger, tenantId);
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, $"Problem adding user with ID {userId} to organisation with ID {organisationId}");
            // Every exception is caught and turned into a failed result with the exception
            // message, so callers receive a result instead of an exception.
            return new OperationResult(false, ex.Message, organisationId, OrgUserEntityType, Logger,tenantId);
        }
    }

    /// <summary>
    /// Staging comes first because the set-based procedure called by HandleUserOrgsAsync reads
    /// OrganisationUsersRaw. If either step throws, the exception propagates to the caller;
    /// failures in the second step are also logged.
    /// </summary>
    public async Task HandleUsersAddedToOrganisationAsync(List<UserOrg> userOrgs, bool children=true)
    {
        await BulkCopyUserOrgs(userOrgs); 
        await HandleUserOrgsAsync(children);
    }
   
    public async Task CreateAsync(List<OrganisationGroup> orgGroups)
    {
        try
        {
            // BulkCopyOrgs is synchronous and finishes writing the staging table before the cursor
            // below reads it.
            BulkCopyOrgs(orgGroups);

            await using var connection = new SqlConnection(ConnectionString);
            // The cursor reads the whole staging table, including any rows already in it, and
            // calls CreateOrganisationGroup once per row with positional arguments in the
            // procedure's parameter order. The table is then truncated so the next batch starts
            // empty. The last argument is a command timeout of 4500 seconds.
            await connection.QueryAsync(@"DECLARE @Id NVARCHAR(50);
                DECLARE @ParentOrgId NVARCHAR(50);
                DECLARE @IsGroup bit;
                DECLARE @Name NVARCHAR(max);
                DECLARE @CreatedOn datetime;
                DECLARE @TenantId uniqueidentifier;
                DECLARE @Source NVARCHAR(50);

                DECLARE CUR_Orgs CURSOR FAST_FORWARD FOR
                SELECT Id, ParentOrgId, IsGroup, Name, CreatedOn, TenantId, Source
	                FROM  [dbo].[OrganisationsGroupsRaw] 

                OPEN CUR_Orgs
                FETCH NEXT FROM CUR_Orgs INTO @Id, @ParentOrgId, @IsGroup, @Name, @CreatedOn, @TenantId, @Source

                WHILE @@FETCH_STATUS = 0
                BEGIN
                EXECUTE CreateOrganisationGroup @Id, @IsGroup, @Name, @ParentOrgId, @TenantId, @Source, @CreatedOn

                FETCH NEXT FROM CUR_Orgs INTO @Id, @ParentOrgId, @IsGroup, @Name, @CreatedOn, @TenantId, @Source
                END

                CLOSE CUR_Orgs
                DEALLOCATE CUR_Orgs
                TRUNCATE TABLE OrganisationsGroupsRaw", null, null, 4500);
        }
        catch (Exception ex)
        {
            // The batch methods return no result, so the failure is logged and then rethrown
            // to the caller.
            Logger.LogError($"Problem creating orgs - Exception {ex}");
            // A bare throw keeps the original stack trace for the caller.
            throw;
        }
    }
    public async Task<OperationResult> CreateAsync(OrganisationGroup orgGroup)
    {
        try
        {
            await using var connection = new SqlConnection(ConnectionString);
            var parameters = new DynamicParameters();
            parameters.Add("@Id", orgGroup.Id);
            parameters.Add("@IsGroup", orgGroup.IsGroup);
            parameters.Add("@Name", orgGroup.Name);
            parameters.Add("@ParentId", orgGroup.ParentOrgId);
            // The tenant parameter is filled from RootOrgId, and the same value tags the returned
            // result.
            parameters.Add("@TenantId", orgGroup.RootOrgId);
            parameters.Add("@Source", orgGroup.Source);
            
            // Unlike the batch path, this call passes no CreatedOn and names its parameters, so
            // their order does not matter here.
            parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);
            await connection.ExecuteAsync("CreateOrganisationGroup", parameters,
                commandType: CommandType.StoredProcedure);

            var result = parameters.Get<string>(ResultParamName);

            return result == "Success" ? new OperationResult(true, orgGroup.Id, OrgEntityType, Logger,orgGroup.RootOrgId) : new OperationResult(false, result, orgGroup.Id, OrgEntityType,Logger, orgGroup.RootOrgId);
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, $"Problem creating an organisation user with ID {orgGroup.Id}");
            return new OperationResult(false, ex.Message, orgGroup.Id, OrgEntityType, Logger,orgGroup.RootOrgId);
        }
    }

    /// <summary>
    /// Only the Id and Name are sent. The procedure has no output parameter, so success here means
    /// only that no exception was thrown.
    /// </summary>
    public async Task<OperationResult> UpdateAsync(OrganisationGroup orgGroup)
    {
        try
        {
            await using var connection = new SqlConnection(ConnectionString);

            await connection.ExecuteAsync("UpdateOrganisationGroup", new {OrganisationId= orgGroup.Id, GroupName= orgGroup.Name}, 
                commandType: CommandType.StoredProcedure);

            // No logger or tenant is passed here, unlike the create and add-user results.
            return new OperationResult(true, orgGroup.Id, OrgEntityType);
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, $"Problem updating an organisation user with ID {orgGroup.Id}");
            return new OperationResult(false, ex.Message, orgGroup.Id, OrgEntityType,Logger);
        }
    }

    private async Task HandleUserOrgsAsync(bool children=true)
    {
        try
        {
            await using var connection = new SqlConnection(ConnectionString);
            // The flag chooses between the two procedures. No parameters are passed, so the
            // procedure works only on table data. The timeout is 6000 seconds, which leaves room
            // for large staged batches.
            await connection.ExecuteAsync(children ? "AddUserToOrganisationGroupTable" : "AddUserToOrganisationGroupTableNoChildren", 
                commandTimeout: 6000,
                commandType: CommandType.StoredProcedure);
        }
        catch (Exception ex)
        {
            // Failures are logged here and rethrown, so the caller of
            // HandleUsersAddedToOrganisationAsync sees that the association step failed.
            Logger.LogError($"Problem associating users and orgs - {ex}");
            throw;
        }
    }


    /// <summary>
    /// Columns are mapped by name, so the names here must match both the columns of the table that
    /// ToDataTable builds and the columns of OrganisationUsersRaw. The bulk copy timeout is 3600
    /// seconds, which is one hour.
    /// </summary>
    private async Task BulkCopyUserOrgs(List<UserOrg> userOrgs)
    {
        using var bulkCopy  = new SqlBulkCopy(ConnectionString);
        
        bulkCopy.BulkCopyTimeout = 3600;
        bulkCopy.DestinationTableName = "OrganisationUsersRaw";
        bulkCopy.ColumnMappings.Add("UserId", "UserId");
        bulkCopy.ColumnMappings.Add("OrganisationId", "OrganisationId");
        bulkCopy.ColumnMappings.Add("IsAdmin", "IsAdmin");
        bulkCopy.ColumnMappings.Add("TenantId", "TenantId");
               
        await bulkCopy.WriteToServerAsync(userOrgs.ToDataTable());
        
    }
    
    /// <summary>
    /// Unlike BulkCopyUserOrgs, this uses the synchronous WriteToServer, so the calling thread is
    /// blocked until all rows are written.
    /// </summary>
    private void BulkCopyOrgs(List<OrganisationGroup> orgs)
    {
        using var bulkCopy  = new SqlBulkCopy(ConnectionString);
        
        bulkCopy.BulkCopyTimeout = 3600;
        bulkCopy.DestinationTableName = "OrganisationsGroupsRaw";
        bulkCopy.ColumnMappings.Add("Id", "Id");
        bulkCopy.ColumnMappings.Add("ParentOrgId", "ParentOrgId");
        bulkCopy.ColumnMappings.Add("IsGroup", "IsGroup");
        bulkCopy.ColumnMappings.Add("Name", "Name");
        bulkCopy.ColumnMappings.Add("CreatedOn", "CreatedOn");
        bulkCopy.ColumnMappings.Add("TenantId", "TenantId");
        bulkCopy.ColumnMappings.Add("Source", "Source");
        
        bulkCopy.WriteToServer(orgs.ToDataTable());
        
    }
    public async Task<OperationResult> DeleteAsync(OrganisationGroup org)
    {
        // The row in OrganisationsGroups with the group's Id is soft-deleted rather than removed,
        // and the result is tagged with the organisation label.
        return await SimpleSoftDeleteAsync(org.Id, "OrganisationsGroups", OrgEntityType);
    }

    /// <summary>
    /// No tenant is passed to the procedure or to the result, so removal results carry no tenant,
    /// unlike results from adding a user.
    /// </summary>
    public async Task<OperationResult> HandleUserRemovedFromOrganisationSimpleAsync(string userId, string organisationId)
    {
        try
        {
            await using (var connection = new SqlConnection(ConnectionString))
            {
                var parameters = new DynamicParameters();
                parameters.Add("@OrganisationId", organisationId);
                parameters.Add("@UserId", userId);
   
                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);
                await connection.ExecuteAsync("RemoveUserFromOrganisationGroup", parameters,
                    commandType: CommandType.StoredProcedure);

                var result = parameters.Get<string>(ResultParamName);

                // The outcome is decided by the same check on the exact text "Success" as when
                // adding a user, so a null or any other returned value gives a failed result.
                return result == "Success" ? new OperationResult(true, organisationId, OrgUserEntityType, Logger) : new OperationResult(false, result, organisationId, OrgUserEntityType,Logger);
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, $"Problem removing user with ID {userId} from organisation with ID {organisationId}");
            return new OperationResult(false, ex.Message, organisationId, OrgUserEntityType, Logger);
        }
    }
}
