/*
 * Records one sign-in per call by running the CreateUserLogin stored procedure with the user id,
 * tenant id and login date. It then reads the procedure's output status. "Success" gives a
 * successful OperationResult; any other text, or a caught exception, gives a failed one carrying
 * that text. Every result is tagged with the entity type "UserLogin" and with the user and tenant
 * ids.
 */
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using System.Data;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;
using Synemex.Events.Core.Models;

namespace Synemex.Etl.Data.Services
{
    /// <summary>
    /// Records user sign-ins through the CreateUserLogin stored procedure.
    /// </summary>
    public class UserLoginDataService : BaseDataService, ICreateData<UserLoginEvent>
    {
        private const string UserLoginEntityType = "UserLogin";

        public UserLoginDataService(EtlConfiguration config, ILogger<UserLoginDataService> logger)
            : base(config, logger)
        {
        }

        public async Task<OperationResult> CreateAsync(UserLoginEvent userLogin)
        {
            try
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    var parameters = new DynamicParameters();
                    parameters.Add("@UserId", userLogin.UserId);
                    parameters.Add("@TenantId", userLogin.TenantId);
                    // The login date is passed exactly as the event carries it, with no time-zone
                    // conversion.
                    parameters.Add("@LoginDate", userLogin.LoginDate);
                    parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                    // The scalar result is discarded; the outcome comes from the output parameter
                    // read on the next step. The timeout is in seconds.
                    await connection.ExecuteScalarAsync<int>("CreateUserLogin", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);

                    var result = parameters.Get<string>(ResultParamName);

                    return result == "Success"
                        ? new OperationResult(true, userLogin.UserId, UserLoginEntityType, Logger, userLogin.TenantId)
                        : new OperationResult(false, result, userLogin.UserId, UserLoginEntityType, Logger, userLogin.TenantId);
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the user id and returned as a failed result rather than
                // thrown.
                Logger.LogError(ex, $"Problem recording a login for user with ID {userLogin.UserId}");
                return new OperationResult(false, ex.Message, userLogin.UserId, UserLoginEntityType, Logger, userLogin.TenantId);
            }
        }
    }
}
