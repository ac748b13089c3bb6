/*
 * Reads pending change records from several change sources and applies them to users,
 * organisations, placements, user memberships, roles and user-role links through injected create,
 * update, delete and handler services. DoAllAsync runs the entity kinds one after another in a
 * fixed order: users, organisations, placements, memberships, roles and then user roles. Each
 * source is handled by itself. Its changes are fetched, split by operation and applied one at a
 * time, and the collected OperationResults are passed to RecordAsync, which decides whether the
 * source is marked as recorded. Exceptions are caught and logged per source and again per entity
 * kind, so one failing source does not stop the remaining sources or steps.
 */
using Microsoft.Extensions.Logging;
using Synemex.Etl.Core;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;
using Synemex.Events.Raise.Contracts;
using Synemex.Events.Raise.Models;

using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Synemex.Events.Raise.Services
{
    /// <summary>
    /// Holds no state of its own beyond the injected services, so each Handle call works only on
    /// what its change sources return at that moment.
    /// </summary>
    public class UserOrgRoleImporterService : IUserOrgRoleImporterService
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Each entry is a separate change source; the Handle methods fetch, apply and record each
        /// one independently, and DatabaseName is used to tell them apart in logs.
        /// </summary>
        private readonly IEnumerable<IGetChange<UserChange>> _userChangeServices;
        private readonly ICreateData<Etl.Data.Models.User> _userCreator;
        private readonly IUpdateData<Etl.Data.Models.User> _userUpdater;
        private readonly IDeleteData<Etl.Data.Models.User> _userDeleter;
        private readonly ICreateData<OrganisationGroup> _orgCreator;
        private readonly IUpdateData<OrganisationGroup> _orgUpdater;
        private readonly IDeleteData<OrganisationGroup> _orgDeleter;
        private readonly ICreateData<Placement> _placementCreator;
        private readonly IUpdateData<Placement> _placementUpdater;
        private readonly IDeleteData<Placement> _placementDeleter;
        private readonly IEnumerable<IGetChange<OrganisationChange>> _organisationChangeServices;
        private readonly IEnumerable<IGetChange<UserOrganisationChange>> _userOrganisationChangeServices;
        private readonly IHandleOrganisationData _handleOrganisationData;
        /// <summary>
        /// Roles use a single change source rather than a collection, so HandleRolesAsync has no
        /// per-source loop.
        /// </summary>
        private readonly IGetChange<RoleChange> _roleChange;
        private readonly ICreateData<Role> _roleCreator;
        private readonly IDeleteData<Role> _roleDeleter;
        private readonly IHandleRoleData _handleRoleData;
        private readonly IEnumerable<IGetChange<UserRoleChange>> _userRoleChangeServices;
        private readonly IDataQualityService _dataQualityService;
        private readonly IHandlePlacementData _placementDataHandler;
        private readonly IEnumerable<IGetChange<PlacementChange>> _placementChangeServices;

        /// <summary>
        /// Only stores the injected services; no data is read or written until DoAllAsync or one of
        /// the Handle methods is called.
        /// </summary>
        public UserOrgRoleImporterService(
            ILogger<UserOrgRoleImporterService> logger,
            IEnumerable<IGetChange<UserChange>> userChangeServices,
            ICreateData<Etl.Data.Models.User> userCreator, IUpdateData<Etl.Data.Models.User> userUpdater,
            IDeleteData<Etl.Data.Models.User> userDeleter,
            ICreateData<Placement> placementCreator,
            IUpdateData<Placement> placementUpdater,
            IDeleteData<Placement> placementDeleter,
            ICreateData<OrganisationGroup> orgCreator,
            IEnumerable<IGetChange<OrganisationChange>> organisationChangeServices,
            IUpdateData<OrganisationGroup> orgUpdater,
            IDeleteData<OrganisationGroup> orgDeleter,
            IEnumerable<IGetChange<UserOrganisationChange>> userOrganisationChangeServices,
            IHandleOrganisationData handleOrganisationData,
            IGetChange<RoleChange> roleChange,
            ICreateData<Role> roleCreator,
            IDeleteData<Role> roleDeleter,
            IHandleRoleData handleRoleData,
            IEnumerable<IGetChange<UserRoleChange>> userRoleChangeServices,
            IDataQualityService dataQualityService, IHandlePlacementData placementDataHandler,
            IEnumerable<IGetChange<PlacementChange>> placementChangeServices
            )
        {
            _logger = logger;
            _userChangeServices = userChangeServices;
            _userCreator = userCreator;
            _userUpdater = userUpdater;
            _userDeleter = userDeleter;
            _orgCreator = orgCreator;
            _organisationChangeServices = organisationChangeServices;
            _orgUpdater = orgUpdater;
            _orgDeleter = orgDeleter;
            _userOrganisationChangeServices = userOrganisationChangeServices;
            _handleOrganisationData = handleOrganisationData;
            _roleChange = roleChange;
            _roleCreator = roleCreator;
            _roleDeleter = roleDeleter;
            _handleRoleData = handleRoleData;
            _userRoleChangeServices = userRoleChangeServices;
            _dataQualityService = dataQualityService;
            _placementDataHandler = placementDataHandler;
            _placementChangeServices = placementChangeServices;
            _placementCreator = placementCreator;
            _placementUpdater = placementUpdater;
            _placementDeleter = placementDeleter;
        }

        /// <summary>
        /// Each step is awaited before the next one starts, and every step catches and logs its own
        /// exceptions, so a failure in an earlier step never prevents the later steps from running.
        /// </summary>
        public async Task DoAllAsync()
        {
            await HandleUsersAsync();
            await HandleOrgsAsync();
            await HandlePlacementsAsync();
            await HandleUsersAndAdminsOrgsAsync();
            await HandleRolesAsync();
            await HandleUsersRolesAsync();
        }

        /// <summary>
        /// Sources are processed one at a time; the inner method logs its own failures, so this
        /// catch only sees exceptions that escape it, such as those raised while enumerating the
        /// sources.
        /// </summary>
        public async Task HandleUsersAndAdminsOrgsAsync()
        {
            try
            {
                foreach (var service in _userOrganisationChangeServices)
                {
                    await UsersAdminsOrgsInternalAsync(service);
                }
            }
            catch (System.Exception x)
            {
                _logger.LogError(x, "Problem handling orgusers");
            }
        }
        /// <summary>
        /// Same per-source pattern as the other Handle methods, applied to placement change
        /// sources.
        /// </summary>
        public async Task HandlePlacementsAsync()
        {
            try
            {
                foreach (var service in _placementChangeServices)
                {
                    await PlacementsInternalAsync(service);
                }
            }
            catch (System.Exception x)
            {
                _logger.LogError(x, "Problem handling placements");
            }
        }

        /// <summary>
        /// Same per-source pattern, applied to user-role change sources; this runs last in
        /// DoAllAsync.
        /// </summary>
        public async Task HandleUsersRolesAsync()
        {
            try
            {
                foreach (var service in _userRoleChangeServices)
                {
                    await HandleUsersRolesInternalAsync(service);
                }
            }
            catch (System.Exception x)
            {
                _logger.LogError(x, "Problem handling userroles");
            }
        }


        /// <summary>
        /// Inserts create a role stamped with the current UTC time. Changes marked as updates are
        /// applied by deleting the role by id. No other operation code is acted on here, although
        /// such changes are still part of the batch that RecordAsync may mark as recorded.
        /// </summary>
        public async Task HandleRolesAsync()
        {
            try
            {
                var changes = await _roleChange.GetChangesAsync();
                // An empty batch returns before RecordAsync, so nothing is recorded for a source
                // that had no changes.
                if (!changes.Any()) return;

                // The count is only a capacity hint; the list can end up shorter than the batch
                // because some operation codes are not acted on.
                var results = new List<OperationResult>(changes.Count());

                foreach (var change in changes.Where(uc => uc.IsInsert))
                {
                    var result = await _roleCreator.CreateAsync(new Role(change.Id, change.CreatedBy, System.DateTime.UtcNow)
                    {
                        Name = change.Name,
                        Source = change.Source,
                    });

                    results.Add(result);
                }

                foreach (var uc in changes.Where(uc => uc.IsUpdate))
                {
                    var result = await _roleDeleter.DeleteAsync(new Role(uc.Id));
                    results.Add(result);

                }

                // If the batch held only operations that are ignored here, results is empty, and
                // RecordAsync then records the source because All is true for an empty list.
                await this.RecordAsync(results, _roleChange);
            }

            catch (System.Exception x)
            {
                // The log names the single role source's database, since no loop variable exists
                // here.
                _logger.LogError(x, $"Problem handling roles for database with name {_roleChange.DatabaseName}");
            }
        }

        /// <summary>
        /// Users run first in DoAllAsync, and each user change source is processed in turn.
        /// </summary>
        public async Task HandleUsersAsync()
        {
            try
            {
                foreach (var service in _userChangeServices)
                {
                    await HandleUsersInternalAsync(service);
                }
            }
            catch (System.Exception x)
            {
                _logger.LogError(x, "Problem handling users");
            }
        }

        /// <summary>
        /// Processes each organisation change source in turn.
        /// </summary>
        public async Task HandleOrgsAsync()
        {
            try
            {
                foreach (var service in _organisationChangeServices)
                {
                    await HandleOrgsInternalAsync(service);
                }
            }
            catch (System.Exception x)
            {
                _logger.LogError(x, "Problem handling orgs");
            }
        }


        /// <summary>
        /// Applies the changes in three passes: inserts, updates that are not soft deletes, and
        /// deletes. A change with Operation "U" and IsSoftDelete set skips the update pass and is
        /// sent to the deleter, so every update lands in exactly one pass.
        /// </summary>
        private async Task HandleOrgsInternalAsync(IGetChange<OrganisationChange> changeService)
        {
            try
            {
                var changes = await changeService.GetChangesAsync();
                if (!changes.Any()) return;

                var results = new List<OperationResult>(changes.Count());

                foreach (var change in changes.Where(uc => uc.IsInsert))
                {
                    // A fresh entity is built from the change and passed to the creator; no
                    // existing record is read first.
                    var org = new Etl.Data.Models.OrganisationGroup(change.Id, change.CreatedBy);
                    SetOrg(change, org);
                    var result = await _orgCreator.CreateAsync(org);

                    results.Add(result);
                }

                foreach (var uc in changes.Where(uc => uc.IsUpdate && !uc.IsSoftDelete))
                {
                    // The update also sends a freshly built entity with every field copied by
                    // SetOrg, so the update uses the change's values for all of those fields
                    // rather than merging them with stored ones.
                    var org = new Etl.Data.Models.OrganisationGroup(uc.Id, uc.CreatedBy);
                    SetOrg(uc, org);
                    var result = await _orgUpdater.UpdateAsync(org);
                    results.Add(result);
                }

                foreach (var uc in changes.Where(uc => uc.IsDelete || (uc.IsUpdate && uc.IsSoftDelete)))
                {
                    // Deletes only need the identity, so SetOrg is not applied here.
                    var org = new Etl.Data.Models.OrganisationGroup(uc.Id, uc.CreatedBy);
                    var result = await _orgDeleter.DeleteAsync(org);
                    results.Add(result);
                }

                // Results from all three passes are judged together, so one failed change affects
                // whether the whole batch is recorded.
                await this.RecordAsync(results, changeService);
            }

            catch (System.Exception x)
            {
                _logger.LogError(x, $"Problem handling organisations for database {changeService.DatabaseName}");
            }
        }
        /// <summary>
        /// Used by both the create and update passes, so an update stamps the placement with the
        /// current UTC time just as a create does.
        /// </summary>
        private static Etl.Data.Models.Placement ToPlacement(PlacementChange change)
        {
            return new Placement(change.Id, System.DateTime.UtcNow)
            {
                PlacementArea = change.PlacementArea,
                PlacementAreaId = change.PlacementAreaId,
                Hours = change.Hours,
                Name = change.Name,
                ParentOrgId = change.ParentOrgId,
                PlacementProvider = change.PlacementProvider,
            };
        }

        /// <summary>
        /// Maps the change's ParentId and RootId onto the org's ParentOrgId and RootOrgId; identity
        /// and creator come from the constructor instead.
        /// </summary>
        private static void SetOrg(OrganisationChange organisationChange, Etl.Data.Models.OrganisationGroup org)
        {
            org.ParentOrgId = organisationChange.ParentId;
            org.RootOrgId = organisationChange.RootId;
            org.Source = organisationChange.Source;
            org.IsGroup = organisationChange.IsGroup;
            org.Name = organisationChange.Name;
        }

        /// <summary>
        /// Copies profile and identifier fields only; Id and CreatedBy are supplied through the
        /// User constructor by the caller.
        /// </summary>
        private static void SetUser(UserChange userChange, Etl.Data.Models.User user)
        {
            user.AvatarUrl = userChange.AvatarUrl;
            user.FirstName = userChange.FirstName;
            user.LastName = userChange.LastName;
            user.ApprenticeshipCourseCode = userChange.ApprenticeshipCourseCode;
            user.ApprenticeshipCourseSid = userChange.ApprenticeshipCourseSid;
            user.ApprenticeshipSid = userChange.ApprenticeshipSid;
            user.UserId1 = userChange.UserId1;
            user.UserId2 = userChange.UserId2;
            user.UserId3 = userChange.UserId3;
            user.Source = userChange.Source;
        }

        /// <summary>
        /// Marks a source as recorded when every result succeeded. Otherwise each failure is
        /// reported to the data quality service, and the source is recorded only if every one of
        /// those reports returns true. For example, with three results where one failed, the source
        /// is recorded only if that one RecordFailedAttempt call returns true; if it returns false,
        /// RecordAsync on the source is not called in this run.
        /// </summary>
        private async Task RecordAsync<T>(List<OperationResult> results, IGetChange<T> recorder)
        {
            if (results.All(res => res.IsSuccess))
            {
                await recorder.RecordAsync();
            }
            else
            {
                var completedAttempts = new List<bool>();

                foreach (var result in results.Where(result => !result.IsSuccess))
                {
                    // Guid.Parse throws if EntityId is not a GUID string. The exception then
                    // propagates to the calling method's catch, which logs it, and the source is
                    // not recorded.
                    var completedAttempt = await _dataQualityService.RecordFailedAttempt(
                        entityId: System.Guid.Parse(result.EntityId),
                        entityType: result.EntityType,
                        message: result.Message);

                    completedAttempts.Add(completedAttempt);
                }

                // This branch is only reached with at least one failure, so completedAttempts is
                // never empty at this point.
                if (completedAttempts.All(x => x))
                {
                    // we're done with retries
                    await recorder.RecordAsync();
                }
            }
        }

        /// <summary>
        /// IsPlacement routes each membership change either to the placement handler or to the
        /// organisation handler. Inserts add the user and updates remove them through the Simple
        /// removal variants. Changes with other operation codes are not acted on, but they still
        /// take part in the batch that is recorded.
        /// </summary>
        private async Task UsersAdminsOrgsInternalAsync(IGetChange<UserOrganisationChange> changeService)
        {
            try
            {
                var allChanges = await changeService.GetChangesAsync();

                if (!allChanges.Any()) return;

                var results = new List<OperationResult>(allChanges.Count());

                foreach (var change in allChanges.Where(uc => uc.IsInsert))
                {
                    OperationResult result;

                    if (change.IsPlacement)
                    {
                        // The placement path passes only the user and the organisation id;
                        // TenantId and IsAdmin are used only on the organisation path.
                        result = await _placementDataHandler.HandleUserAddedToPlacementAsync(change.UserId, change.OrganisationId);
                    }
                    else
                    {
                        result = await _handleOrganisationData.HandleUserAddedToOrganisationAsync(change.UserId, change.OrganisationId, change.TenantId, change.IsAdmin);
                    }


                    results.Add(result);
                }

                foreach (var change in allChanges.Where(uc => uc.IsUpdate))
                {
                    OperationResult result;

                    if (change.IsPlacement)
                    {
                        result = await _placementDataHandler.HandleUserRemovedFromPlacementSimpleAsync(change.UserId, change.OrganisationId);
                    }
                    else
                    {
                        result = await _handleOrganisationData.HandleUserRemovedFromOrganisationSimpleAsync(change.UserId, change.OrganisationId);
                    }

                    results.Add(result);
                }

                await this.RecordAsync(results, changeService);
            }

            catch (System.Exception x)
            {
                _logger.LogError(x, $"Problem handling orgusers for database {changeService.DatabaseName}");
            }
        }

        /// <summary>
        /// Handles inserts, updates and deletes for each placement source, building the entity
        /// through ToPlacement for creates and updates.
        /// </summary>
        private async Task PlacementsInternalAsync(IGetChange<PlacementChange> changeService)
        {
            try
            {
                var changes = await changeService.GetChangesAsync();

                if (!changes.Any()) return;

                var results = new List<OperationResult>(changes.Count());

                foreach (var change in changes.Where(uc => uc.IsInsert))
                {
                    var result = await _placementCreator.CreateAsync(ToPlacement(change));

                    results.Add(result);
                }

                foreach (var change in changes.Where(uc => uc.IsUpdate))
                {
                    var result = await _placementUpdater.UpdateAsync(ToPlacement(change));

                    results.Add(result);
                }

                foreach (var change in changes.Where(uc => uc.IsDelete))
                {
                    // A delete needs only the id, so a bare Placement with the current UTC time is
                    // built instead of calling ToPlacement.
                    var result = await _placementDeleter.DeleteAsync(new Placement(change.Id, System.DateTime.UtcNow));

                    results.Add(result);
                }

                await this.RecordAsync(results, changeService);
            }

            catch (System.Exception x)
            {
                _logger.LogError(x, $"Problem handling placements for database {changeService.DatabaseName}");
            }
        }

        /// <summary>
        /// Applies user inserts, updates and deletes for one source, then records the batch through
        /// RecordAsync.
        /// </summary>
        private async Task HandleUsersInternalAsync(IGetChange<UserChange> changeService)
        {
            try
            {
                var changes = await changeService.GetChangesAsync();

                if (!changes.Any()) return;

                var results = new List<OperationResult>(changes.Count());

                foreach (var change in changes.Where(uc => uc.IsInsert))
                {
                    // Inserts use the four-argument constructor with a null third argument and the
                    // current UTC time, while updates and deletes use the two-argument form.
                    var user = new Etl.Data.Models.User(change.Id, change.CreatedBy, null, System.DateTime.UtcNow);
                    SetUser(change, user);
                    var result = await _userCreator.CreateAsync(user);

                    results.Add(result);
                }

                foreach (var change in changes.Where(uc => uc.IsUpdate))
                {
                    var user = new Etl.Data.Models.User(change.Id, change.CreatedBy);
                    SetUser(change, user);
                    var result = await _userUpdater.UpdateAsync(user);
                    results.Add(result);
                }

                foreach (var change in changes.Where(uc => uc.IsDelete))
                {
                    // The delete passes only the id and creator; SetUser is not applied.
                    var user = new Etl.Data.Models.User(change.Id, change.CreatedBy);
                    var result = await _userDeleter.DeleteAsync(user);
                    results.Add(result);
                }

                // result from user updates
                await this.RecordAsync(results, changeService);
            }

            catch (System.Exception x)
            {
                _logger.LogError(x, $"Problem handling users for database {changeService.DatabaseName}");
            }
        }


        /// <summary>
        /// Inserts add a user-role link stamped with the current UTC time. Updates and deletes both
        /// remove the link, and CreatedOn is left unset for removals because only the ids identify
        /// the link.
        /// </summary>
        private async Task HandleUsersRolesInternalAsync(IGetChange<UserRoleChange> changeService)
        {
            try
            {
                var changes = await changeService.GetChangesAsync();

                if (!changes.Any()) return;

                var results = new List<OperationResult>(changes.Count());

                foreach (var change in changes.Where(uc => uc.IsInsert))
                {
                    var result = await _handleRoleData.HandleUserAddedToRoleAsync(new UserRole
                    {
                        CreatedOn = System.DateTime.UtcNow,
                        OrganisationId = change.OrganisationId,
                        RoleId = change.RoleId,
                        UserId = change.UserId
                    });

                    results.Add(result);
                }

                // Treating "U" the same as "D" means that no user-role change is applied as an
                // in-place edit.
                foreach (var change in changes.Where(uc => uc.IsUpdate || uc.IsDelete))
                {
                    var result = await _handleRoleData.HandleUserRemovedFromRoleAsync(new UserRole
                    {
                        OrganisationId = change.OrganisationId,
                        RoleId = change.RoleId,
                        UserId = change.UserId
                    });

                    results.Add(result);
                }

                // Additions and removals share one result list, so a single failed removal can
                // hold back recording of the whole batch.
                await this.RecordAsync(results, changeService);
            }

            catch (System.Exception x)
            {
                _logger.LogError(x, $"Problem handling users roles for database {changeService.DatabaseName}");
            }
        }
    }
}
