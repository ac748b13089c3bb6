/*
 * Creates a tenant user status record through the CreateTenantUserStatus stored procedure. Before
 * the call it normalises "unset" inputs to database-friendly values. Empty role or target status
 * Ids and DateTime.MinValue dates become NULL, and a null BusinessProcessIds list becomes an empty
 * table parameter. Success is decided by the procedure's output text, and exceptions are logged
 * and returned as failed OperationResults.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using Dapper;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;
using System.Data.SqlClient;
using Microsoft.Extensions.Logging;

namespace Synemex.Etl.Data.Services
{
	public class TenantDataService : BaseDataService, ICreateData<TenantUserStatus>
    {
        #region Constants

		private const string TenantUserStatusEntityType = "TenantUserStatus";

		#endregion
		
		#region Constructor

		public TenantDataService(EtlConfiguration config, ILogger<TenantDataService> logger)
			: base (config, logger)
		{
		}

		#endregion

		#region CRUD Methods
		
		public async Task<OperationResult> CreateAsync(TenantUserStatus tenantUserStatus)
		{
			try
            {
				using var connection = new SqlConnection(ConnectionString);
				var parameters = new DynamicParameters();

				parameters.Add("@Id", tenantUserStatus.Id);
				parameters.Add("@Name", tenantUserStatus.Name);
				parameters.Add("@Description", tenantUserStatus.Description);
				// An empty or null Id string is sent as NULL so an empty string never reaches the
				// database.
				parameters.Add("@RoleId ", string.IsNullOrEmpty(tenantUserStatus.RoleId) ? null : tenantUserStatus.RoleId);
				parameters.Add("@TargetStatusId", string.IsNullOrEmpty(tenantUserStatus.TargetStatusId) ? null : tenantUserStatus.TargetStatusId);
				// DateTime.MinValue stands for "no date": a default-constructed DateTime is stored
				// as NULL, and any other value is passed through unchanged.
				parameters.Add("@DateCreated", tenantUserStatus.DateCreated == DateTime.MinValue ? null : tenantUserStatus.DateCreated);
				parameters.Add("@DateUpdated", tenantUserStatus.DateUpdated == DateTime.MinValue ? null : tenantUserStatus.DateUpdated);
				parameters.Add("@TenantId", tenantUserStatus.TenantId);
				// A null list still sends a TVP_Id table, just an empty one, so the procedure
				// receives zero business process rows instead of no parameter at all.
				parameters.Add("@BusinessProcessIds", tenantUserStatus.BusinessProcessIds != null
					? tenantUserStatus.ToBusinessProcessIdsDataTable().AsTableValuedParameter("TVP_Id")
					: tenantUserStatus.GetEmptyIdDataTable().AsTableValuedParameter("TVP_Id")
				);
				parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size:200);

                // The scalar returned by the procedure is discarded; the outcome is read only from
                // the output parameter, and the 3000-second timeout allows for long procedure
                // runs.
                await connection.ExecuteScalarAsync<int>("CreateTenantUserStatus", parameters, commandTimeout:3000, commandType: CommandType.StoredProcedure);                        

				var result = parameters.Get<string>(ResultParamName);

				return result == "Success" 
					? new OperationResult(true, tenantUserStatus.Id, TenantUserStatusEntityType, Logger) 
					: new OperationResult(false, result, tenantUserStatus.Id, TenantUserStatusEntityType, Logger);
			}
			catch (Exception e)
            {
                Logger.LogError(e, "Problem creating a progress tracker with ID " + tenantUserStatus.Id);

                return new OperationResult(false, e.Message, tenantUserStatus.Id, TenantUserStatusEntityType, Logger);
            }
		}
		
		#endregion
	}
}
