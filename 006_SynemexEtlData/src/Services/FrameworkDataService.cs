/*
 * Writes one framework and its flattened branch tree to SQL Server through the CreateFramework
 * stored procedure, using Dapper. The branches go in as a table-valued parameter alongside the
 * scalar fields. The outcome is read from an output parameter once the procedure finishes. Any
 * exception inside the try is logged and becomes a failed OperationResult instead of being thrown.
 */
using Dapper;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;
using Synemex.Events.Core;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using System;
using System.Data;
using System.Threading.Tasks;

namespace Synemex.Etl.Data.Services
{
    public class FrameworkDataService : BaseDataService, ICreateData<Framework>
    {
        private const string FrameworkEntityType = "Framework";

        public FrameworkDataService(EtlConfiguration config, ILogger<FrameworkDataService> logger)
            : base(config, logger)
        {
        }

        public async Task<OperationResult> CreateAsync(Framework framework)
        {
            // This is built before the try block, so an exception while flattening reaches the
            // caller instead of becoming a failed result.
            var flattenedFw = new FlattenedFramework(framework);
            try
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    var parameters = new DynamicParameters();
                    parameters.Add("@Id", framework.Id);
                    // A missing name or description is stored as the text "unknown". A missing
                    // creation time becomes the current UTC time of the call.
                    parameters.Add("@Name", framework.Name ?? "unknown");
                    parameters.Add("@Description", framework.Description ?? "unknown");
                    parameters.Add("@CreatedOn", framework.CreatedOn ?? DateTime.UtcNow);
                    parameters.Add("@UserId", framework.CreatedBy);
                    parameters.Add("@TenantId", framework.TenantId);
                    parameters.Add("@FrameworkBranches", flattenedFw.BranchesDataTable.AsTableValuedParameter("TVP_FrameworkBranchWithPath"));
                    // The procedure reports its outcome through this output parameter, up to 200
                    // characters. It can be read only after the command has finished.
                    parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                    // The scalar return value is discarded. Dapper's commandTimeout is in seconds,
                    // so the call may run for up to 50 minutes.
                    await connection.ExecuteScalarAsync<int>("CreateFramework", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);

                    var result = parameters.Get<string>(ResultParamName);

                    // Only the exact, case-sensitive text "Success" counts as success. Any other
                    // text, including null, becomes the failure message.
                    return result == "Success"
                                ? new OperationResult(true, framework.Id, FrameworkEntityType, Logger)
                                : new OperationResult(false, result, framework.Id, FrameworkEntityType, Logger);
                }


            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem creating framework with ID {framework.Id}");
                return new OperationResult(false, ex.Message, framework.Id, FrameworkEntityType, Logger);
            }
        }

 
    }
}
