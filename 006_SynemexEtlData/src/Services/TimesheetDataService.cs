/*
 * Sends timesheet creates and deletes to the CreateTimesheet and DeleteTimesheet stored
 * procedures, each on its own short-lived SqlConnection. The outcome is read from a 200-character
 * @Result output parameter, which must equal "Success" exactly.
 */
using Dapper;
using Microsoft.Extensions.Logging;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;
using System.Data;
using Microsoft.Data.SqlClient;

namespace Synemex.Etl.Data.Services
{
    /// <summary>
    /// Writes and deletes timesheet entries through stored procedures; each write reports its
    /// outcome as an OperationResult instead of throwing, and a failed delete call is rethrown
    /// after logging.
    /// </summary>
    public class TimesheetDataService : BaseDataService, ICreateData<UserTimeSheet>, IHandleTimesheet
    {
        protected const string ResultParamName = "@Result";
        /// <summary>
        /// Entity label passed into every OperationResult this class builds.
        /// </summary>
        private const string EntityType = "TimeSheet";

        public TimesheetDataService(EtlConfiguration config , ILogger<TimesheetDataService> logger) : base(config, logger)
        {
        }

        public async Task<OperationResult> CreateAsync(UserTimeSheet t)
        {
            try
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    var parameters = new DynamicParameters();
                    parameters.Add("@Id", t.Id);
                    parameters.Add("@DurationMinutes", t.Duration);
                    parameters.Add("@StudentId", t.StudentId);
                    parameters.Add("@EntryDate", t.EntryDate);
                    parameters.Add("@TenantId", t.TenantId);
                    parameters.Add("@Provider", t.Provider);
                    parameters.Add("@PlacementArea", t.PlacementArea);
                    parameters.Add("@Activity", t.Activity);
                    parameters.Add("@DateSubmitted", t.DateSubmitted);
                    parameters.Add("@SignOffName", t.SignOffName);
                    parameters.Add("@SignOffEmail", t.SignOffEmail);
                    parameters.Add("@OrganisationHierarchy", t.OrganisationHierarchy);
                    parameters.Add("@Reportable", t.Reportable);
                    // The output parameter is capped at 200 characters, and the procedure must set
                    // it. A null value is not "Success", so it reports a failure with a null
                    // message.
                    parameters.Add("@Result", dbType: DbType.String, direction: ParameterDirection.Output, size: 200);


                    // The scalar return is discarded, and only the output parameter decides the
                    // result. Dapper's commandTimeout is in seconds, so 3000 allows fifty minutes.
                    await connection.ExecuteScalarAsync<int>("CreateTimesheet", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);

                    var result = parameters.Get<string>("@Result");

                    // The comparison is ordinal and case-sensitive, so "success" or "Success "
                    // counts as a failure carrying that text as its message.
                    return result == "Success" ? new OperationResult(true, t.Id.ToString(), EntityType, Logger, t.TenantId):
                    new OperationResult(false, result, t.Id.ToString(), EntityType, Logger, t.TenantId);
                }
            }
            catch (Exception e)
            {
                // Any exception, including a connection failure, becomes a failed OperationResult
                // with the exception message, so CreateAsync does not throw to its caller.
                Logger.LogError(e, $"Problem creating a timesheet with ID {t.Id}");
                return new OperationResult(false, e.Message, t.Id.ToString(), EntityType, Logger,t.TenantId);
            }
        }

        
        public async Task Delete(Guid id)
        {
            try
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    var parameters = new DynamicParameters();
                    parameters.Add("@Id", id);
                    parameters.Add("@Result", dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                    await connection.ExecuteScalarAsync<int>("DeleteTimesheet", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);

                    var result = parameters.Get<string>("@Result");

                    // A non-Success result is only logged, and the method still completes
                    // normally, so callers cannot see this failure.
                    if (result != "Success")
                    {
                        Logger.LogError($"Problem deleting timesheet {id}: {result}");
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem deleting response {id}");
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

    }
}
