using Synemex.Etl.Core;
using Synemex.Etl.Data.Models;

namespace Synemex.Etl.Data.Contracts;

public interface IHandleFormResponses
{
    Task<OperationResult> UpdateWithScoresAsync(List<FormResponseScore> formResponseScores, bool deleteAllFormScoreRaw);
}

public interface IHandleOrganisationData
{
    Task<OperationResult> HandleUserAddedToOrganisationAsync(string userId, string organisationId, Guid tenantId, bool isAdmin);
    Task<OperationResult> HandleUserRemovedFromOrganisationSimpleAsync(string userId, string organisationId);
}

public interface IHandlePlacementData
{
    Task<OperationResult> HandleUserAddedToPlacementAsync(string userId, string placementId);
    Task<OperationResult> HandleUserRemovedFromPlacementSimpleAsync(string userId, string placementId);
}

public interface IHandleRoleData
{
    Task<OperationResult> HandleUserAddedToRoleAsync(UserRole userRole);
    Task<OperationResult> HandleUserRemovedFromRoleAsync(UserRole userRole);
}

public interface IHandleTimesheet
{
}

public interface IHandleForms
{
}

public interface IHandleUserData
{
}

public interface IHandleWorkflowProgressData
{
}

/// <summary>
/// Records a failed load of one entity. Returns true once the entity has failed more often than
/// allowed, so the caller stops retrying it.
/// </summary>
public interface IDataQualityService
{
    Task<bool> RecordFailedAttempt(Guid entityId, string entityType, string message);
}

/// <summary>
/// Reads what the load needs from a customer's MyProgress database.
/// </summary>
public interface IMyProgressExtractService
{
    Task<Guid> GetMyProgressTenantId(EpadCustomer customer);
}

public interface IHandleFormTemplateVersion
{
}

public interface IHandleProgressTrackers
{
}
