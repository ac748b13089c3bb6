/*
 * Writes roles and user-to-role memberships to SQL Server. Single items go through parameterised
 * SQL or stored procedures and come back as OperationResults. Lists take a staged bulk path: rows
 * are pushed into a raw table with SqlBulkCopy, then one set-based INSERT ... SELECT copies them
 * into the real table, resolving tenants or surrogate keys along the way. The same batch then
 * truncates the raw table. The bulk copy must finish before the copy SQL runs, since that SQL
 * reads whatever the raw table holds at that moment. Bulk methods log and rethrow, while
 * single-item methods log and return a failed result.
 */
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;
using Synemex.Etl.Core;

namespace Synemex.Etl.Data.Services
{
    public class RoleDataService : BaseDataService, ICreateData<Role>,  IHandleRoleData, IDeleteData<Role>
    {        
		#region Constants

        private const string RoleEntityType = "Role";
		private const string UserRoleEntityType = "UserRole";

		#endregion

		#region Constructor
		
        public RoleDataService(EtlConfiguration config, ILogger<RoleDataService> logger)
			: base (config, logger)
	    {		 
	    }

		#endregion
		
        #region CRUD Methods
        public async Task<OperationResult> CreateAsync(Role role)
        {
            // With a TenantId the row is stored under that tenant. Without one, the tenant comes
            // from dbo.GetTenantForUser(@CreatedBy), both in the inserted value and in the
            // duplicate check. Because of NOT EXISTS, re-sending a role whose Id already exists in
            // that tenant inserts nothing.
            string sql = role.TenantId.HasValue 
                ? @"INSERT INTO [dbo].[Role] (Id, Name, TenantId, Source, CreatedOn) 
                        SELECT @Id, @Name, @TenantId, @Source, @CreatedOn
                        WHERE NOT EXISTS (SELECT Id FROM Role WHERE Id = @Id AND TenantId=@TenantId)"
                : @"INSERT INTO [dbo].[Role] (Id, Name, TenantId, Source, CreatedOn) 
                        SELECT @Id, @Name, dbo.GetTenantForUser(@CreatedBy), @Source, @CreatedOn
                        WHERE NOT EXISTS (SELECT Id FROM Role WHERE Id = @Id AND TenantId=dbo.GetTenantForUser(@CreatedBy))";
            try
            {      
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    // Dapper binds the anonymous object's property names to the matching @ names
                    // in the SQL.
                    await connection.ExecuteAsync(sql, new 
                    {   role.Id,    
                        role.Name, 
                        role.CreatedBy,
						role.Source,
                        role.CreatedOn,
                        role.TenantId
                    });
                }

                // Success is reported whether or not a row was actually inserted, so a duplicate
                // Id still yields a successful result.
                return new OperationResult(true, role.Id, RoleEntityType, Logger, role.TenantId);
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem creating role with ID {role.Id}");

                return new OperationResult(false, e.Message, role.Id, RoleEntityType, Logger, role.TenantId);
            }
        }

        /// <summary>
        /// Bulk path: rows are staged in RolesRaw first, then copied into Role in one batch. Errors
        /// are logged and rethrown to the caller.
        /// </summary>
        public async Task CreateAsync(List<Role> roles)
        {
            try
            {
                 // This bulk copy runs synchronously on its own connection; the staged rows must
                 // be committed to RolesRaw before the INSERT ... SELECT below can pick them up.
                 BulkCopyRoles(roles);

                // Every row in RolesRaw is copied, not just those staged by this call, and the
                // tenant for each row comes from dbo.GetTenantForUser(CreatedById). The staged
                // TenantId column is not read, and no existence check is made. TRUNCATE in the
                // same batch empties the staging table for the next run.
                var sql = 
                   @"
                 INSERT INTO [Role]
		            (Id, [Name], TenantId, Source, CreatedOn)
		        SELECT
			        Id,
			        [Name],
					dbo.GetTenantForUser(CreatedById),
					Source,
					CreatedOn
		        FROM 
			        RolesRaw
				TRUNCATE TABLE RolesRaw";

                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    // Both statements run as one batch with a 4500-second timeout, sized for large
                    // loads.
                    await connection.QueryAsync(sql, null, commandTimeout:4500);

                    return;
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, "Problem creating userRoles");
                // Rethrowing means a failed bulk load surfaces to the caller as an exception and
                // not as an OperationResult.
                throw;
            }
        }        
        /// <summary>
        /// Deletion is handed to the base class's SimpleDeleteAsync with the role's Id and the role
        /// entity type.
        /// </summary>
        public async Task<OperationResult> DeleteAsync(Role role)
        {
            return await SimpleDeleteAsync(role.Id, RoleEntityType, RoleEntityType);
        }

		#endregion	

        public async Task HandleUsersAddedToRolesAsync(List<UserRole> userRoles)
        {
            try
            {
                // Memberships are staged into UserRolesRaw first, with the same synchronous,
                // own-connection behaviour as BulkCopyRoles.
                BulkCopyUserRoles(userRoles);
                
                // The inner joins turn external Ids into surrogate keys, and a staged row is
                // inserted only if its user, role and organisation group all exist in the same
                // tenant. For example, a row whose RoleId has no Role in that tenant yields no
                // UserRole row, yet the TRUNCATE still removes it from staging.
                var sql = 
                   @"
                 INSERT INTO UserRole
		            (
			            UserKey,
			            RoleKey,
			            CreatedOn,
			            TenantId,
			            OrganisationKey
		            )
		        SELECT
			            u.UserKey,
			            r.RoleKey,
						urr.CreatedOn,
						urr.TenantId,
			            og.OrganisationKey
		            FROM 
			            UserRolesRaw urr
					JOIN
						[User] u ON urr.UserId=u.Id and urr.TenantId = u.TenantId
					JOIN
						[Role] r ON urr.RoleId=r.Id and u.TenantId = r.TenantId
					JOIN
						OrganisationsGroups og ON urr.OrganisationId=og.Id and og.TenantId = r.TenantId
            TRUNCATE TABLE UserRolesRaw";

                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    await connection.QueryAsync(sql, null, commandTimeout:4500);

                    return;
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, "Problem creating userRoles");
                throw;
            }
        }

        /// <summary>
        /// Each mapping pairs a column name in the DataTable built by ToDataTable with the
        /// same-named staging column, so those names must line up; the 3600-second timeout covers
        /// large lists.
        /// </summary>
        private void BulkCopyUserRoles(List<UserRole> userRoles)
        {
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(ConnectionString)
            {
                BulkCopyTimeout = 3600,
                DestinationTableName = "UserRolesRaw"
            })
            {
                bulkCopy.ColumnMappings.Add("OrganisationId", "OrganisationId");
                bulkCopy.ColumnMappings.Add("UserId", "UserId");
                bulkCopy.ColumnMappings.Add("TenantId", "TenantId");
                bulkCopy.ColumnMappings.Add("CreatedOn", "CreatedOn");
                bulkCopy.ColumnMappings.Add("RoleId", "RoleId");
                bulkCopy.WriteToServer(userRoles.ToDataTable());
            }
        }

        private void BulkCopyRoles(List<Role> roles)
        {
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(ConnectionString)
            {
                BulkCopyTimeout = 3600,
                DestinationTableName = "RolesRaw"
            })
            {
                bulkCopy.ColumnMappings.Add("Id", "Id");
                bulkCopy.ColumnMappings.Add("Name", "Name");
                bulkCopy.ColumnMappings.Add("CreatedOn", "CreatedOn");
                bulkCopy.ColumnMappings.Add("TenantId", "TenantId");
                bulkCopy.ColumnMappings.Add("Source", "Source");
                // Here the property name and the column name differ: CreatedBy lands in
                // CreatedById, which the INSERT ... SELECT passes to GetTenantForUser.
                bulkCopy.ColumnMappings.Add("CreatedBy", "CreatedById");
                bulkCopy.WriteToServer(roles.ToDataTable());
            }
        }
		
	    #region Role Membership Methods
	    
		public async Task<OperationResult> HandleUserAddedToRoleAsync(UserRole userRole)
        {
            try
            {        
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    var parameters = new DynamicParameters();
		            parameters.Add("@UserId", userRole.UserId);
		            parameters.Add("@RoleId", userRole.RoleId);
		            parameters.Add("@OrganisationId", userRole.OrganisationId);
		            // A missing CreatedOn, or one left at DateTime.MinValue, is replaced with the
		            // current UTC time; for example, a default DateTime sent by a caller is stored
		            // as now.
		            parameters.Add("@CreatedOn", !userRole.CreatedOn.HasValue || userRole.CreatedOn.Value == DateTime.MinValue ? DateTime.UtcNow :  userRole.CreatedOn.Value);
					parameters.Add("@TenantId", userRole.TenantId);
					parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size:200);

                    await connection.ExecuteAsync("AddUserToRole", parameters, commandType: CommandType.StoredProcedure);                           

					var result = parameters.Get<string>(ResultParamName);

					// Unlike the removal path, this result also carries the TenantId.
					return result == "Success" 
						? new OperationResult(true, userRole.UserId, UserRoleEntityType, Logger, userRole.TenantId) 
						: new OperationResult(false, result, userRole.UserId, UserRoleEntityType, Logger, userRole.TenantId);            
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem adding user with ID {userRole.UserId} to role with ID {userRole.RoleId} in org with ID {userRole.OrganisationId}");

                return new OperationResult(false, e.Message, userRole.UserId, UserRoleEntityType, Logger, userRole.TenantId);
            }
        }

        /// <summary>
        /// Removal sends only the user, role and organisation Ids, so the procedure must find the
        /// membership without a tenant or date, and the result has no tenant attached.
        /// </summary>
        public async Task<OperationResult> HandleUserRemovedFromRoleAsync(UserRole userRole)
        {
            try
            {        
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    var parameters = new DynamicParameters();
		            parameters.Add("@UserId", userRole.UserId);
		            parameters.Add("@RoleId", userRole.RoleId);
		            parameters.Add("@OrganisationId", userRole.OrganisationId);
					parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size:200);

					await connection.ExecuteAsync("RemoveUserFromRole", parameters, commandType: CommandType.StoredProcedure);

					var result = parameters.Get<string>(ResultParamName);

					return result == "Success" 
						? new OperationResult(true, userRole.UserId, UserRoleEntityType, Logger) 
						: new OperationResult(false, result, userRole.UserId, UserRoleEntityType, Logger);
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, $"Problem removing user with ID {userRole.UserId} from role with ID {userRole.RoleId} from org with ID {userRole.OrganisationId}");

                return new OperationResult(false, e.Message, userRole.UserId, UserRoleEntityType, Logger);
            }
        }

		#endregion
    }
}
