/*
 * Writes placements and user-to-placement links to SQL Server, either one record at a time through
 * stored procedures or in bulk through staging tables. Each single-record method opens its own
 * connection and sends parameters, plus in most cases an output result parameter named by the base
 * class. It turns the returned string into an OperationResult, and any exception is logged and
 * returned as a failed result rather than thrown. The two list-based CreateAsync overloads first
 * bulk copy rows into PlacementsRaw or UserPlacementsRaw, then run one SQL batch that moves those
 * rows into Placement or UserPlacement and truncates the staging table; these log and rethrow on
 * failure.
 */
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Synemex.Etl.Core;

namespace Synemex.Etl.Data.Services
{
    public class PlacementDataService : BaseDataService, ICreateData<Placement>, IUpdateData<Placement>, IDeleteData<Placement>, IHandlePlacementData
    {
        /// <summary>
        /// Entity type label attached to every OperationResult about a placement record.
        /// </summary>
        private const string PlacementEntityType = "Placement";

        /// <summary>
        /// Entity type label attached to results about a user-to-placement link.
        /// </summary>
        private const string PlacementUserEntityType = "PlacementUser";

        public PlacementDataService(EtlConfiguration config, ILogger<PlacementDataService> logger)
            : base(config, logger)
        { }

        /// <summary>
        /// Calls AddUserToPlacement and succeeds only when the procedure's output is exactly
        /// "Success"; any other value becomes the failure message. No tenant is passed to the
        /// result, unlike the placement methods.
        /// </summary>
        public async Task<OperationResult> HandleUserAddedToPlacementAsync(string userId, string placementId)
        {
            try
            {
                using (var connection = new SqlConnection(this.ConnectionString))
                {
                    var parameters = new DynamicParameters();

                    parameters.Add("@PlacementId", placementId);
                    parameters.Add("@UserId", userId);

                    // The output parameter holds up to 200 characters of status text written by
                    // the procedure.
                    parameters.Add(BaseDataService.ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                    await connection.ExecuteAsync("AddUserToPlacement", parameters, commandType: CommandType.StoredProcedure);

                    // Read only after ExecuteAsync has completed, because output parameter values
                    // are filled in when the command finishes.
                    var output = parameters.Get<string>(BaseDataService.ResultParamName);

                    return output == "Success" ? new OperationResult(true, placementId, PlacementUserEntityType, this.Logger) : new OperationResult(false, output, placementId, PlacementUserEntityType, this.Logger);
                }


            }
            catch (Exception lex)
            {
                Logger.LogError(lex, $"Problem adding user with ID {userId} to placement with ID {placementId}");
                // The exception message takes the place of the procedure's output in the failed
                // result.
                return new OperationResult(false, lex.Message, placementId, "PlacementUser", this.Logger);
            }
        }

        public async Task<OperationResult> CreateAsync(Placement placement)
        {
            try
            {
                using (var connection = new SqlConnection(this.ConnectionString))
                {
                    var parameters = new DynamicParameters();

                    parameters.Add("@Id", placement.Id);

                    // A null name is sent as "unknown", so the procedure never receives a null
                    // name; the other fields are passed as they are.
                    parameters.Add("@Name", placement.Name ?? "unknown");

                    parameters.Add("@ParentOrgId", placement.ParentOrgId);
                    parameters.Add("@TenantId", placement.TenantId);

                    parameters.Add("@Hours", placement.Hours);
                    parameters.Add("@PlacementArea", placement.PlacementArea);
                    parameters.Add("@PlacementAreaId", placement.PlacementAreaId);

                    parameters.Add("@PlacementProvider", placement.PlacementProvider);
                    parameters.Add("@CreatedOn", placement.CreatedOn);

                    parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                    await connection.ExecuteAsync("CreatePlacement", parameters, commandType: CommandType.StoredProcedure);

                    var output = parameters.Get<string>(ResultParamName);

                    // Both results carry the tenant ID, so the caller can tell which tenant the
                    // outcome belongs to.
                    return output == "Success" ? new OperationResult(true, placement.Id, PlacementEntityType, this.Logger, placement.TenantId) : new OperationResult(false, output, placement.Id, PlacementEntityType, this.Logger, placement.TenantId);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem creating a placement with ID {placement.Id}");
                return new OperationResult(false, ex.Message, placement.Id, PlacementEntityType, this.Logger, placement.TenantId);
            }
        }

        public async Task<OperationResult> UpdateAsync(Placement placement)
        {
            try
            {
                using (var connection = new SqlConnection(this.ConnectionString))
                {
                    // Dapper turns the anonymous object's property names into @Id and @Name, so
                    // only those two fields are updated. No output parameter is read, so success
                    // is reported whenever the call does not throw.
                    await connection.ExecuteAsync("UpdatePlacement", new
                    {
                        placement.Id,
                        placement.Name
                    }, commandType: CommandType.StoredProcedure);

                    return new OperationResult(true, placement.Id, PlacementEntityType, this.Logger, placement.TenantId);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem updating a placement user with ID {placement.Id}");
                return new OperationResult(false, ex.Message, placement.Id, PlacementEntityType, this.Logger, placement.TenantId);
            }
        }

        public async Task<OperationResult> DeleteAsync(Placement placement)
        {
            // Passes the placement ID with the Placement label for both type arguments of the base
            // class's soft-delete helper.
            return await this.SimpleSoftDeleteAsync(placement.Id, PlacementEntityType, PlacementEntityType);
        }

        /// <summary>
        /// Mirrors HandleUserAddedToPlacementAsync but calls RemoveUserFromPlacement, with the same
        /// "Success" check and the same catch-and-return handling.
        /// </summary>
        public async Task<OperationResult> HandleUserRemovedFromPlacementSimpleAsync(string userId, string placementId)
        {
            try
            {
                using (var connection = new SqlConnection(this.ConnectionString))
                {
                    var parameters = new DynamicParameters();

                    parameters.Add("@PlacementId", placementId);
                    parameters.Add("@UserId", userId);

                    parameters.Add(BaseDataService.ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                    await connection.ExecuteAsync("RemoveUserFromPlacement", parameters, commandType: CommandType.StoredProcedure);

                    var output = parameters.Get<string>(BaseDataService.ResultParamName);

                    return output == "Success" ? new OperationResult(true, placementId, PlacementUserEntityType, this.Logger) : new OperationResult(false, output, placementId, PlacementUserEntityType, this.Logger);
                }


            }
            catch (Exception lex)
            {
                Logger.LogError(lex, $"Problem removing user with ID {userId} from placement with ID {placementId}");
                return new OperationResult(false, lex.Message, placementId, "PlacementUser", this.Logger);
            }
        }

        public async Task CreateAsync(List<Placement> placements)
        {
            try
            {
                // Bulk copy runs synchronously and must finish before the merge reads
                // PlacementsRaw. If it throws, the merge is skipped and the catch below logs and
                // rethrows the error.
                this.BulkCopyPlacements(placements);

                // Only rows with no existing match on both Id and TenantId are inserted, and
                // matched rows are left unchanged. For example, staged Id 7 for tenant A is
                // skipped if Placement already has Id 7 for tenant A, but Id 7 for tenant B is
                // inserted. ParentOrgKey is looked up from OrganisationsGroups by ParentOrgId and
                // is NULL when there is no match. The truncate runs in the same batch to clear the
                // staging rows.
                var bulkInsert = $@"
                 MERGE 
		        Placement AS Target
		        USING PlacementsRaw AS Source
		        ON Source.Id=Target.Id AND Source.TenantId=Target.TenantId

		        WHEN NOT MATCHED BY Target THEN

		        INSERT
		        (Id, [Hours], [PlacementProvider], TenantId, CreatedOn, [PlacementAreaId], [PlacementArea], [Name], [ParentOrgKey], [IsSoftDelete])

		        VALUES
		        (Source.Id, Source.Hours, Source.PlacementProvider, Source.TenantId, Source.CreatedOn, Source.PlacementAreaId, Source.PlacementArea, Source.[Name], (SELECT top 1 OrganisationKey FROM dbo.OrganisationsGroups WHERE Id=Source.ParentOrgId), Source.IsSoftDelete);
                TRUNCATE TABLE PlacementsRaw";

                using (var connection = new SqlConnection(this.ConnectionString))
                {
                    // QueryAsync only executes the batch, and its result is discarded. The timeout
                    // is 4500 seconds.
                    await connection.QueryAsync(bulkInsert, commandTimeout: 4500);
                }
            }
            catch (Exception ex)
            {
                this.Logger.LogError($"Problem creating placements - Exception {ex}");
                // Rethrows after logging, so unlike the single-record methods, a bulk failure
                // reaches the caller.
                throw;
            }
        }

        public async Task CreateAsync(List<UserPlacement> userPlacementCombos)
        {
            try
            {
                // Staging must complete before the insert below reads UserPlacementsRaw.
                this.BulkCopyUserPlacements(userPlacementCombos);

                // Staged string IDs are resolved to keys: UserKey from User, and PlacementKey and
                // TenantId from Placement by Id. The EXISTS checks drop any staged row whose user
                // or placement is not found. TenantId is matched on Id alone, and TOP 1 has no
                // ORDER BY. This statement does not compare against rows already in UserPlacement,
                // so a pair staged twice is inserted twice.
                var bulkInsert = $@"
                 INSERT INTO UserPlacement
		            ([UserKey], [PlacementKey], [TenantId])
		            SELECT
			            (SELECT top 1 UserKey FROM dbo.[User] WHERE Id=UserId),
			            (SELECT top 1 PlacementKey FROM dbo.Placement WHERE Id=PlacementId),
			            (SELECT top 1 TenantId FROM dbo.Placement WHERE Id=PlacementId)
		            FROM 
			            UserPlacementsRaw
                    WHERE
                        EXISTS (SELECT top 1 UserKey FROM dbo.[User] WHERE Id=UserId)
                    AND
                        EXISTS (SELECT top 1 PlacementKey FROM dbo.Placement WHERE Id=PlacementId)
                TRUNCATE TABLE UserPlacementsRaw";

                using (var connection = new SqlConnection(this.ConnectionString))
                {
                    await connection.QueryAsync(bulkInsert, commandTimeout: 4500);
                }
            }
            catch (Exception ex)
            {
                this.Logger.LogError($"Problem creating user placements - Exception {ex}");
                throw;
            }
        }

        /// <summary>
        /// Converts the list with the ToDataTable extension and maps each source column by name, so
        /// every mapped name must exist in the table it produces. The copy may run for up to 3600
        /// seconds.
        /// </summary>
        private void BulkCopyPlacements(List<Placement> placements)
        {
            using (var sbc = new SqlBulkCopy(ConnectionString))
            {
                sbc.BulkCopyTimeout = 3600;

                // NOTE: DB must be created first!
                sbc.DestinationTableName = "PlacementsRaw";
                sbc.ColumnMappings.Add("Id", "Id");
                sbc.ColumnMappings.Add("Hours", "Hours");
                sbc.ColumnMappings.Add("PlacementProvider", "PlacementProvider");
                sbc.ColumnMappings.Add("TenantId", "TenantId");
                sbc.ColumnMappings.Add("CreatedOn", "CreatedOn");
                sbc.ColumnMappings.Add("PlacementAreaId", "PlacementAreaId");
                sbc.ColumnMappings.Add("PlacementArea", "PlacementArea");
                sbc.ColumnMappings.Add("Name", "Name");
                sbc.ColumnMappings.Add("ParentOrgId", "ParentOrgId");
                sbc.ColumnMappings.Add("IsSoftDelete", "IsSoftDelete");

                // WriteToServer is synchronous and blocks the calling thread until all rows are
                // sent.
                sbc.WriteToServer(placements.ToDataTable<Placement>());
            }
        }

        private void BulkCopyUserPlacements(List<UserPlacement> combos)
        {
            using (var sbc = new SqlBulkCopy(ConnectionString))
            {
                sbc.BulkCopyTimeout = 3600;

                // NOTE: DB must be created first!
                sbc.DestinationTableName = "UserPlacementsRaw";
                sbc.ColumnMappings.Add("PlacementId", "PlacementId");
                sbc.ColumnMappings.Add("UserId", "UserId");

                // Columns added without a type default to string, which fits the string IDs that
                // the insert later resolves to keys.
                var dt = new DataTable("combos");
                dt.Columns.Add("PlacementId");
                dt.Columns.Add("UserId");

                foreach (var c in combos)
                {
                    // Values are given in the same order as the columns added above.
                    dt.Rows.Add(new object[] { c.PlacementId, c.UserId });
                }

                sbc.WriteToServer(dt);
            }
        }
    }
}
