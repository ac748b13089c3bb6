/*
 * Writes progress-tracker workflow data to SQL Server through two stored procedures: one creates a
 * deployment together with its stages and assigned users, the other records that a user finished a
 * stage of a deployment. Both methods follow the same pattern. They open their own connection, add
 * an output parameter named by the inherited ResultParamName, and run the procedure. They then
 * treat the exact text "Success" as success and any other value, null included, as a failure
 * message. Exceptions are logged and turned into failed OperationResults instead of being
 * rethrown.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using Dapper;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;

namespace Synemex.Etl.Data.Services;

public class ProgressTrackerWorkflowDeploymentDataService : BaseDataService, ICreateData<ProgressTrackerWorkflowDeployment>, IHandleWorkflowProgressData
{
	#region Constants

	/// <summary>
	/// Entity type label attached to every OperationResult from CreateAsync, so result logging can
	/// tell deployments apart from stage completions.
	/// </summary>
	private const string WorkflowDeploymentEntityType = "WorkflowDeployment";
	private const string WorkflowDeploymentStageCompletedEntityType = "WorkflowDeploymentStageCompleted";

	#endregion

	#region Constructor

	public ProgressTrackerWorkflowDeploymentDataService(EtlConfiguration config, ILogger<ProgressTrackerWorkflowDeploymentDataService> logger)
	: base(config, logger)
	{
	}

	#endregion

	#region CRUD Methods

	public async Task<OperationResult> CreateAsync(ProgressTrackerWorkflowDeployment deployment)
	{
		try
		{
			await using var connection = new SqlConnection(ConnectionString);

			var parameters = new DynamicParameters();

			parameters.Add("@Id", deployment.Id);
			parameters.Add("@Name", deployment.Name);
			parameters.Add("@Description", deployment.Description);
			parameters.Add("@TenantId", deployment.TenantId);
			parameters.Add("@AssignmentId", deployment.AssignmentId);
			// The stages become a DataTable sent as a table-valued parameter of the SQL type
			// TVP_WorkflowStage, so the table's columns must match that type's column order and
			// types.
			parameters.Add("@Stages", deployment.ToStagesDataTable().AsTableValuedParameter("TVP_WorkflowStage"));
			// User ids go the same way, as a TVP_Id table; an empty list still sends a table, just
			// with zero rows.
			parameters.Add("@UserIds", deployment.ToUserIdDataTable().AsTableValuedParameter("TVP_Id"));
			// The procedure writes its status text into this output parameter, declared as a
			// string of up to 200 characters.
			parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

			// A 300-second timeout is set because the whole deployment, with all its stages and
			// users, is written in one call; RecordStageCompletedAsync leaves the provider's
			// default timeout.
			await connection.ExecuteAsync("CreateWorkflowDeployment", parameters, commandTimeout: 300, commandType: CommandType.StoredProcedure);

			// Output values are only filled in once the command has finished, so this read must
			// come after ExecuteAsync.
			var result = parameters.Get<string>(ResultParamName);

			return result == "Success"
				? new OperationResult(true, deployment.Id, WorkflowDeploymentEntityType, Logger)
				: new OperationResult(false, result, deployment.Id, WorkflowDeploymentEntityType, Logger);
		}
		catch (Exception ex)
		{
			Logger.LogError(ex, "Problem creating a workflow deployment with ID " + deployment.Id);

			// The exception message becomes the failure text, keyed by the deployment Id just as a
			// procedure-reported failure is.
			return new OperationResult(false, ex.Message, deployment.Id, WorkflowDeploymentEntityType, Logger);
		}
	}

	#endregion

	/// <summary>
	/// Results here are keyed by the user's Id rather than the stage or deployment Id; the stage Id
	/// only appears in the error log.
	/// </summary>
	public async Task<OperationResult> RecordStageCompletedAsync(ProgressTrackerWorkflowStageCompleted stageCompletion)
	{
		try
		{
			await using var connection = new SqlConnection(ConnectionString);

			var parameters = new DynamicParameters();

			parameters.Add("@UserId", stageCompletion.UserId);
			parameters.Add("@StageId", stageCompletion.StageId);
			parameters.Add("@DeploymentId", stageCompletion.DeploymentId);
			parameters.Add("@CompletedOn", stageCompletion.CompletedOn);
			parameters.Add("@TenantId", stageCompletion.TenantId);
			parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

			await connection.ExecuteAsync("AddWorkflowDeploymentStageCompletion", parameters, commandType: CommandType.StoredProcedure);

			var result = parameters.Get<string>(ResultParamName);

			return result == "Success"
				? new OperationResult(true, stageCompletion.UserId, WorkflowDeploymentStageCompletedEntityType, Logger)
				: new OperationResult(false, result, stageCompletion.UserId, WorkflowDeploymentStageCompletedEntityType, Logger);
		}
		catch (Exception ex)
		{
			Logger.LogError(ex, $"Problem completing a workflow stage for user with id {stageCompletion.UserId} on stage with id {stageCompletion.StageId}");

			return new OperationResult(false, ex.Message, stageCompletion.UserId, WorkflowDeploymentStageCompletedEntityType, Logger);
		}
	}
}
