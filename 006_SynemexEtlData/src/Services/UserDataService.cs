/*
 * Writes users and user statuses to the warehouse through stored procedures called with Dapper.
 * Create and update share the parameter set built by UserParameters; create adds the creation
 * fields. Each call opens its own connection and adds an output parameter named by
 * ResultParamName. Only the exact string "Success" counts as success; any other value, or a caught
 * exception, becomes a failed OperationResult that carries that text. Delete is passed on to
 * SimpleDeleteAsync, inherited from the base class.
 */
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using System.Data;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;

namespace Synemex.Etl.Data.Services
{
    /// <summary>
    /// Writes users and their statuses through stored procedures.
    /// </summary>
    public class UserDataService : BaseDataService, ICreateData<User>, IUpdateData<User>, IDeleteData<User>, IHandleUserData, ICreateData<UserStatus>
    {
        /// <summary>
        /// These entity type strings label every OperationResult from this class and are passed to
        /// the inherited delete helper.
        /// </summary>
        private const string UserEntityType = "User";
        private const string UserStatusEntityType = "UserStatus";

        /// <summary>
        /// ConnectionString, Logger and ResultParamName are used here without being declared in
        /// this class; the config and logger handed to the base constructor supply them.
        /// </summary>
        public UserDataService(EtlConfiguration config, ILogger<UserDataService> logger)
            : base(config, logger)
        {
        }

        public async Task<OperationResult> CreateAsync(User user)
        {
            try
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    var parameters = UserParameters(user);
                    // A user without CreatedOn is stamped with the current UTC time at the moment
                    // of the call.
                    parameters.Add("@CreatedOn", user.CreatedOn ?? DateTime.UtcNow);
                    parameters.Add("@CreatedBy", user.CreatedBy);
                    // The stored procedure reports its outcome through this output parameter,
                    // which holds up to 200 characters.
                    parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                    // The scalar returned by the procedure is discarded; the outcome is read only
                    // from the output parameter once the call completes. Dapper's commandTimeout
                    // is given in seconds.
                    await connection.ExecuteScalarAsync<int>("CreateUser", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);

                    var result = parameters.Get<string>(ResultParamName);

                    // A null output, for example when the procedure never sets it, is not
                    // "Success" and so becomes a failure with a null message.
                    return result == "Success"
                        ? new OperationResult(true, user.Id, UserEntityType, Logger, user.TenantId)
                        : new OperationResult(false, result, user.Id, UserEntityType, Logger, user.TenantId);
                }
            }
            catch (Exception ex)
            {
                // Connection, timeout and SQL errors are logged and returned as a failed result
                // instead of being thrown on to the caller.
                Logger.LogError(ex, $"Problem creating a user with ID {user.Id}");
                return new OperationResult(false, ex.Message, user.Id, UserEntityType, Logger, user.TenantId);
            }
        }

        public async Task<OperationResult> UpdateAsync(User user)
        {
            try
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    var parameters = UserParameters(user);
                    parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                    await connection.ExecuteScalarAsync<int>("UpdateUser", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);

                    var result = parameters.Get<string>(ResultParamName);

                    return result == "Success"
                        ? new OperationResult(true, user.Id, UserEntityType, Logger, user.TenantId)
                        : new OperationResult(false, result, user.Id, UserEntityType, Logger, user.TenantId);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem updating a user with ID {user.Id}");
                return new OperationResult(false, ex.Message, user.Id, UserEntityType, Logger, user.TenantId);
            }
        }

        public async Task<OperationResult> DeleteAsync(User user)
        {
            // Only the user's Id is used; all other fields of the user are ignored for deletion.
            return await SimpleDeleteAsync(user.Id, UserEntityType, UserEntityType);
        }

        /// <summary>
        /// Unlike the User methods, the results here are built without a TenantId, and the id they
        /// report is the status's UserId.
        /// </summary>
        public async Task<OperationResult> CreateAsync(UserStatus userStatus)
        {
            try
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    var parameters = new DynamicParameters();
                    parameters.Add("@TenantId", userStatus.TenantId);
                    parameters.Add("@UserId", userStatus.UserId);
                    parameters.Add("@UserStatusName", userStatus.UserStatusName);
                    parameters.Add("@UserStatusReason", userStatus.UserStatusReason);
                    parameters.Add("@CreatedBy", userStatus.CreatedBy);
                    parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                    await connection.ExecuteScalarAsync<int>("CreateUserStatus", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);

                    var result = parameters.Get<string>(ResultParamName);

                    // Here too only the exact text "Success" marks success; any other output, null
                    // included, gives a failed result that carries it.
                    return result == "Success"
                        ? new OperationResult(true, userStatus.UserId, UserStatusEntityType, Logger)
                        : new OperationResult(false, result, userStatus.UserId, UserStatusEntityType, Logger);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem creating a status for user with ID {userStatus.UserId}");
                return new OperationResult(false, ex.Message, userStatus.UserId, UserStatusEntityType, Logger);
            }
        }

        /// <summary>
        /// Shared by CreateUser and UpdateUser, so a parameter added here goes to both procedures.
        /// The names must match the procedures' parameter names.
        /// </summary>
        private static DynamicParameters UserParameters(User user)
        {
            var parameters = new DynamicParameters();
            parameters.Add("@Id", user.Id);
            parameters.Add("@TenantId", user.TenantId);
            parameters.Add("@FirstName", user.FirstName);
            parameters.Add("@LastName", user.LastName);
            parameters.Add("@AvatarUrl", user.AvatarUrl);
            parameters.Add("@UserId1", user.UserId1);
            parameters.Add("@UserId2", user.UserId2);
            parameters.Add("@UserId3", user.UserId3);
            parameters.Add("@ApprenticeshipCourseCode", user.ApprenticeshipCourseCode);
            parameters.Add("@ApprenticeshipCourseSid", user.ApprenticeshipCourseSid);
            parameters.Add("@ApprenticeshipSid", user.ApprenticeshipSid);
            parameters.Add("@Source", user.Source);
            parameters.Add("@Username", user.Username);
            parameters.Add("@PrimaryEmail", user.PrimaryEmail);
            parameters.Add("@Status", user.Status);
            return parameters;
        }
    }
}
