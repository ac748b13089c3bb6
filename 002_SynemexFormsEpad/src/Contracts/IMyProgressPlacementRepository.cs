/*
 * Reads and writes placement-related data keyed by user, reference, group and assessor ids.
 * Covered data includes placements and their dates, recorded hours, access checks, nominated
 * assessors, timesheets, groups, dashboard data and proficiencies. Most calls are single async
 * lookups or writes that return a list, a nullable item or a success flag.
 */
using Synemex.Forms.Epad.Models;

namespace Synemex.Forms.Epad.Contracts;
using MyProgress.Models;
using Domain.Models;
public interface IMyProgressPlacementRepository
{
  Task<List<Placement>> GetPlacementsAsync(string userId);
  /// <summary>
  /// This overload limits placements to the given references; the single-argument form takes no
  /// reference filter.
  /// </summary>
  Task<List<Placement>> GetPlacementsAsync(string userId, IEnumerable<string> references);
  Task<SimplePlacement?> GetCurrentPlacementAsync(string userId);
  /// <summary>
  /// Batch form that takes lists of references and user ids instead of a single user.
  /// </summary>
  Task<List<SimplePlacement>> GetPlacementDatesAsync(List<string> references, List<string> userIds);
  
  Task<List<PartRecordedHours>> GetRecordedHoursAsync(List<string> references, List<string> userIds);
  Task<List<CanAccessResult>> GetAccessibleAsync(string userId, string whoForId, List<string> groupTypes);
  /// <summary>
  /// A nullable list lets an implementation return null as a result distinct from an empty list.
  /// </summary>
  Task<List<NominatedAssessor>?> GetNominatedAssessorsAsync(string whoForId, string reference);

  Task<List<NominatedAssessor>?> GetNominatedAssessorsForGroupAsync(string groupId);
  Task<List<NominatedAssessorForms>> GetNominatedAssessorFormsAsync(Guid assessorId);

  Task<List<Timesheet>?> GetTimesheetsByUserAsync(string userId, List<string> references);

  /// <summary>
  /// Every timesheet write below takes a tenant id, all but DeleteTimesheet also take an
  /// organisation hierarchy, and each reports success as a bool.
  /// </summary>
  Task<bool> AllocateTimesheet(string allocationId, Guid timesheetId, string tenantId, string organisationHierarchy);

  Task<bool> DeleteTimesheet(string userId, Guid timesheetId, string tenantId);

  Task<bool> UpdateTimeSheet(Guid id, string userId, Entry timeSheet, string tenantId, string organisationHierarchy);

  Task<bool> VerifyTimeSheet(Guid id, string userId, Entry timeSheet, string tenantId,
    string organisationHierarchy);

  Task<bool> TriggerTimeSheet(Guid id, string userId, Entry timeSheet, string tenantId, string organisationHierarchy);

  /// <summary>
  /// Submit is the only timesheet write without an id; overrideVerified defaults to null, so
  /// callers may omit it.
  /// </summary>
  Task<bool> SubmitTimeSheet(string userId, Entry timeSheet, string tenantId, string organisationHierarchy, bool? overrideVerified = null);

  Task<Entry?> GetTimeSheetByIdAsync(Guid timesheetId);

  Task<List<UnallocatedTimesheet>?> GetUnallocatedTimesheetsByUserAsync(string userId);

  /// <summary>
  /// Takes Guid lists of users and organisations, unlike the string id lists used by
  /// GetRecordedHoursAsync.
  /// </summary>
  Task<List<Entry>?> GetUnverifiedTimesheetsForUsersAsync(List<Guid> userIds, List<Guid> orgIds);

  Task<Group?> GetGroup(string userId, string id);
  
  Task<List<EpadUser>?> GetOtherGroupUsers(string whoForId, string? groupTypeId);
    
  Task<List<Group>?> GetAssessorGroups(string userId);

  Task<List<DashboardDataModel>?> GetDashboardDataForUsers(List<Guid> userIds);

  Task<List<Proficiencies>?> GetProficienciesForFormTemplateAsync(List<string> formTemplateIds, List<string> userIds);

  /// <summary>
  /// Reports whether recorded hours already exist that match student, placement, location, activity
  /// type, time and date recorded, and assessor email.
  /// </summary>
  Task<bool> DoHoursExist(Guid studentId, Guid placementId, Guid locationId,
    string timeRecorded, DateTime dateRecorded, Guid activityTypeId, string assessorEmail);
  
  Task<PlacementFull?> GetActivityTypes(Guid guid);

  Task<Guid?> GetProviderIdByAllocation(Guid allocation);
  
  /// <summary>
  /// Returns no value, unlike the timesheet writes and SetLegacyMPDataDraft, which each return a
  /// bool.
  /// </summary>
  Task AddRelationshipUser(Guid studentId, Guid allocationId, Guid newUserId, Guid responseId, string roleName);

  Task<bool> SetLegacyMPDataDraft(Guid id, Guid userId, bool isAllocation);

  Task<PlacementProviderModel?> GetPlacementProviderModel(Guid placementId);

  Task<string?> GetAssessorRelationship(string assessorId, string? userId);
}
