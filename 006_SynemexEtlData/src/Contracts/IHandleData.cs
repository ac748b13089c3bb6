using Synemex.Etl.Core;
using Synemex.Etl.Data.Models;

namespace Synemex.Etl.Data.Contracts;

public interface IHandleFormResponses
{
    Task<int> CreateAsync(List<FormResponse> formResponses);
    Task<OperationResult> UpdateWithScoresAsync(List<FormResponseScore> formResponseScores, bool deleteAllFormScoreRaw);
    Task<OperationResult> UpdateWithScoreAsync(FormResponseScore formResponseScore);
    Task BulkCopyFormResponsesToRaw(List<FormResponse> formResponses);
    Task CreateChoicesAsync(List<FormResponseChoice> formResponseChoices);
    Task Delete(Guid id);
}

public interface IHandleOrganisationData
{
    Task<OperationResult> HandleUserAddedToOrganisationAsync(string userId, string organisationId, Guid tenantId, bool isAdmin);
    Task HandleUsersAddedToOrganisationAsync(List<UserOrg> userOrgs, bool children = true);
    Task CreateAsync(List<OrganisationGroup> orgGroups);
    Task<OperationResult> HandleUserRemovedFromOrganisationSimpleAsync(string userId, string organisationId);
}

public interface IHandlePlacementData
{
    Task<OperationResult> HandleUserAddedToPlacementAsync(string userId, string placementId);
    Task<OperationResult> HandleUserRemovedFromPlacementSimpleAsync(string userId, string placementId);
    Task CreateAsync(List<Placement> placements);
    Task CreateAsync(List<UserPlacement> userPlacementCombos);
}

public interface IHandleRoleData
{
    Task CreateAsync(List<Role> roles);
    Task HandleUsersAddedToRolesAsync(List<UserRole> userRoles);
    Task<OperationResult> HandleUserAddedToRoleAsync(UserRole userRole);
    Task<OperationResult> HandleUserRemovedFromRoleAsync(UserRole userRole);
}

public interface IHandleTimesheet
{
    Task<OperationResult> CreateAsync(UserTimeSheet t);
    Task Delete(Guid id);
}

public interface IHandleForms
{
    Task CreateChoicesToReportOnAsync(List<FormChoicesToReportOn> formChoices);
}

public interface IHandleUserData
{
    Task CreateAsync(List<User> users);
}

public interface IHandleWorkflowProgressData
{
    Task<OperationResult> RecordStageCompletedAsync(ProgressTrackerWorkflowStageCompleted stageCompletion);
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

public interface IHandleFormTemplateVersion : ICreateData<FormTemplate>
{
}

public interface IHandleProgressTrackers
{
    Task CreateAsync(List<Evidence> evidences);
    Task CreateAsync(List<Rubric> rubrics);
    Task CreateAsync(List<Mark> marks);
    Task CreateAsync(List<CommentChannel> commentChannels, List<CommentChannelRole> commentChannelRoles);
    Task CreateAsync(List<Comment> comments);
}
