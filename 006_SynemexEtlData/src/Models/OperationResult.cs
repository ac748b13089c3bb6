/*
 * Carries the outcome of processing one entity and logs it from the constructor when a logger is
 * passed. Log pushes EntityId and TenantId into the Serilog log context. It then writes success at
 * Debug level, failures marked ignorable at Information level and all other failures at Warning
 * level.
 */
using Serilog.Context;
using Microsoft.Extensions.Logging;

namespace Synemex.Etl.Data.Models;

public class OperationResult
{
    public OperationResult(bool isSucess, string message, string entityId, string entityType, ILogger? logger = null, Guid? tenantId = null, bool ignoreFailure = false, bool softDelete = false, bool skipped = false)
    {
		IsSuccess = isSucess;
		Message = message;
        EntityId = entityId;
        EntityType = entityType;
        if (tenantId.HasValue)
			TenantId = tenantId.Value;
		IgnoreFailure = ignoreFailure;
		SoftDelete = softDelete;
		Skipped = skipped;
		// Logging runs after every field is set, so the log call sees the final message and flags.
		if (logger is not null)
			Log(logger);
    }
		
	/// <summary>
	/// Sets no message, so Message stays "unknown", and SoftDelete and Skipped stay false.
	/// </summary>
	public OperationResult(bool isSucess, string entityId, string entityType, ILogger? logger = null, Guid? tenantId = null, bool ignoreFailure = false)
	{
		IsSuccess = isSucess;
		EntityId = entityId;
		EntityType = entityType;
        if (tenantId.HasValue)
			TenantId = tenantId.Value;
		IgnoreFailure = ignoreFailure;
        if (logger is not null)
            Log(logger);
	}
	public Guid? TenantId { get; set; }
	/// <summary>
	/// Used as the whole log message for a successful result.
	/// </summary>
	public const string Success = "Success";
	public string Message { get; private set; } = "unknown";
	public bool IsSuccess { get; set; }
	public bool IgnoreFailure { get; set; }
	public string EntityType { get; private set; }
	public string EntityId { get; set; }
	/// <summary>
	/// The row to delete or change was not found, so nothing was written for it.
	/// </summary>
	public bool SoftDelete { get; set; }
	/// <summary>
	/// The entity was already in the warehouse and was left as it is; not an error.
	/// </summary>
	public bool Skipped { get; set; }


    public void Log(ILogger logger)
    {
        // The pushed properties are removed when the using blocks end, so they attach only to the
        // log call made inside them.
        using (LogContext.PushProperty(nameof(EntityId), EntityId))
        using (LogContext.PushProperty(nameof(TenantId), TenantId))
            if (IsSuccess)
                logger.LogDebug(Success);
            else
            {
                if (!IsSuccess && IgnoreFailure)
                    logger.LogInformation($"Problem with operation {Message} for entity type {EntityType} but we can ignore it");
                else
                    logger.LogWarning($"Problem with operation {Message} for entity type {EntityType}");
            }
	}
}
