/*
 * Event-argument classes for the completion events of the Reporting Services 2010 SOAP client, one
 * per service operation, each a subclass of AsyncCompletedEventArgs with the same four-argument
 * constructor. No constructor stores its results array, so none of these classes carries a value
 * returned by the call.
 */
namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    using System;
    using System.ComponentModel;

    // The arguments of the client's <operation>Completed events: the error, cancellation and
    // user state of the finished call.

    public partial class CancelJobCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// CancelJob: exception, cancelled and userState go to the base; results is dropped.
        /// </summary>
        public CancelJobCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ChangeSubscriptionOwnerCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ChangeSubscriptionOwner: handlers read Error, Cancelled and UserState only; results is
        /// not kept.
        /// </summary>
        public ChangeSubscriptionOwnerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CreateCacheRefreshPlanCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// CreateCacheRefreshPlan: results is discarded, so no returned value is reachable from
        /// these args.
        /// </summary>
        public CreateCacheRefreshPlanCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CreateCatalogItemCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// CreateCatalogItem: only the base fields are set; the results array is ignored.
        /// </summary>
        public CreateCatalogItemCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CreateDataDrivenSubscriptionCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// CreateDataDrivenSubscription: the results passed in are not stored anywhere.
        /// </summary>
        public CreateDataDrivenSubscriptionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CreateDataSourceCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// CreateDataSource: exception becomes Error and cancelled becomes Cancelled; results is
        /// dropped.
        /// </summary>
        public CreateDataSourceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CreateFolderCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// CreateFolder: userState is handed to the base unchanged; results is not kept.
        /// </summary>
        public CreateFolderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CreateItemHistorySnapshotCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// CreateItemHistorySnapshot: results is ignored, leaving only the base's three values.
        /// </summary>
        public CreateItemHistorySnapshotCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CreateLinkedItemCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// CreateLinkedItem: Error, Cancelled and UserState come from the base; results goes
        /// unused.
        /// </summary>
        public CreateLinkedItemCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CreateReportEditSessionCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// CreateReportEditSession: the results array is dropped by this constructor.
        /// </summary>
        public CreateReportEditSessionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CreateRoleCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// CreateRole: only exception, cancelled and userState are kept.
        /// </summary>
        public CreateRoleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CreateScheduleCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// CreateSchedule: results is not stored, so handlers get no returned value here.
        /// </summary>
        public CreateScheduleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class CreateSubscriptionCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// CreateSubscription: the base holds the three passed values; results is discarded.
        /// </summary>
        public CreateSubscriptionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteCacheRefreshPlanCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// DeleteCacheRefreshPlan: results is ignored; Error tells whether the call failed.
        /// </summary>
        public DeleteCacheRefreshPlanCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteItemCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// DeleteItem: exception, cancelled and userState reach the base; results does not.
        /// </summary>
        public DeleteItemCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteItemHistorySnapshotCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// DeleteItemHistorySnapshot: the results array is not kept.
        /// </summary>
        public DeleteItemHistorySnapshotCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteRoleCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// DeleteRole: only the base's Error, Cancelled and UserState are set.
        /// </summary>
        public DeleteRoleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteScheduleCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// DeleteSchedule: results is dropped by this constructor.
        /// </summary>
        public DeleteScheduleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DeleteSubscriptionCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// DeleteSubscription: results goes unused; the base keeps the other three values.
        /// </summary>
        public DeleteSubscriptionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class DisableDataSourceCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// DisableDataSource: userState is passed through unchanged; results is ignored.
        /// </summary>
        public DisableDataSourceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class EnableDataSourceCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// EnableDataSource: the results array is not stored.
        /// </summary>
        public EnableDataSourceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class FindItemsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// FindItems: results is dropped, so these args expose no returned items array.
        /// </summary>
        public FindItemsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class FireEventCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// FireEvent: only exception, cancelled and userState are kept.
        /// </summary>
        public FireEventCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class FlushCacheCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// FlushCache: results is discarded; Error and Cancelled come from the base.
        /// </summary>
        public FlushCacheCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GenerateModelCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GenerateModel: the results passed in are not kept.
        /// </summary>
        public GenerateModelCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetCacheOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetCacheOptions: results is ignored, so no returned value is readable from these args.
        /// </summary>
        public GetCacheOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetCacheRefreshPlanPropertiesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetCacheRefreshPlanProperties: only the base's three values are set.
        /// </summary>
        public GetCacheRefreshPlanPropertiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetDataDrivenSubscriptionPropertiesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetDataDrivenSubscriptionProperties: results is dropped by this constructor.
        /// </summary>
        public GetDataDrivenSubscriptionPropertiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetDataSourceContentsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetDataSourceContents: the results array goes unused.
        /// </summary>
        public GetDataSourceContentsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetExecutionOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetExecutionOptions: exception, cancelled and userState reach the base; results does
        /// not.
        /// </summary>
        public GetExecutionOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetExtensionSettingsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetExtensionSettings: results is not stored.
        /// </summary>
        public GetExtensionSettingsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetItemDataSourcePromptsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetItemDataSourcePrompts: only Error, Cancelled and UserState are available to handlers.
        /// </summary>
        public GetItemDataSourcePromptsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetItemDataSourcesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetItemDataSources: results is discarded.
        /// </summary>
        public GetItemDataSourcesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetItemDefinitionCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetItemDefinition: the results array is ignored by this constructor.
        /// </summary>
        public GetItemDefinitionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetItemHistoryLimitCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetItemHistoryLimit: results is dropped; the base keeps the other three values.
        /// </summary>
        public GetItemHistoryLimitCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetItemHistoryOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetItemHistoryOptions: only exception, cancelled and userState are kept.
        /// </summary>
        public GetItemHistoryOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetItemLinkCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetItemLink: results goes unused.
        /// </summary>
        public GetItemLinkCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetItemParametersCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetItemParameters: the results passed in are not stored.
        /// </summary>
        public GetItemParametersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetItemReferencesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetItemReferences: results is ignored; Error reports a failed call.
        /// </summary>
        public GetItemReferencesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetItemTypeCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetItemType: only the base fields are set.
        /// </summary>
        public GetItemTypeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetModelItemPermissionsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetModelItemPermissions: the results array is dropped.
        /// </summary>
        public GetModelItemPermissionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetModelItemPoliciesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetModelItemPolicies: results is not kept by this constructor.
        /// </summary>
        public GetModelItemPoliciesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetPermissionsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetPermissions: exception, cancelled and userState reach the base; results is discarded.
        /// </summary>
        public GetPermissionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetPoliciesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetPolicies: results goes unused.
        /// </summary>
        public GetPoliciesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetPropertiesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetProperties: only Error, Cancelled and UserState are set.
        /// </summary>
        public GetPropertiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetReportServerConfigInfoCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetReportServerConfigInfo: the results array is ignored.
        /// </summary>
        public GetReportServerConfigInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetRolePropertiesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetRoleProperties: results is dropped.
        /// </summary>
        public GetRolePropertiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetSchedulePropertiesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetScheduleProperties: the results passed in are not stored.
        /// </summary>
        public GetSchedulePropertiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetSubscriptionPropertiesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetSubscriptionProperties: only the base's three values are kept.
        /// </summary>
        public GetSubscriptionPropertiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetSystemPermissionsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetSystemPermissions: results is discarded by this constructor.
        /// </summary>
        public GetSystemPermissionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetSystemPoliciesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetSystemPolicies: results goes unused.
        /// </summary>
        public GetSystemPoliciesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetSystemPropertiesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetSystemProperties: exception, cancelled and userState reach the base; results does
        /// not.
        /// </summary>
        public GetSystemPropertiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class GetUserModelCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// GetUserModel: the results array is not kept.
        /// </summary>
        public GetUserModelCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class InheritModelItemParentSecurityCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// InheritModelItemParentSecurity: results is ignored.
        /// </summary>
        public InheritModelItemParentSecurityCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class InheritParentSecurityCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// InheritParentSecurity: only Error, Cancelled and UserState are set.
        /// </summary>
        public InheritParentSecurityCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class IsSSLRequiredCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// IsSSLRequired: results is dropped, so no returned flag is exposed here.
        /// </summary>
        public IsSSLRequiredCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListCacheRefreshPlansCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListCacheRefreshPlans: the results passed in are not stored.
        /// </summary>
        public ListCacheRefreshPlansCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListChildrenCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListChildren: results goes unused; the base keeps the other three values.
        /// </summary>
        public ListChildrenCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListDatabaseCredentialRetrievalOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListDatabaseCredentialRetrievalOptions: only exception, cancelled and userState are
        /// kept.
        /// </summary>
        public ListDatabaseCredentialRetrievalOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListDependentItemsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListDependentItems: the results array is discarded.
        /// </summary>
        public ListDependentItemsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListEventsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListEvents: results is ignored by this constructor.
        /// </summary>
        public ListEventsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListExecutionSettingsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListExecutionSettings: only the base fields are set.
        /// </summary>
        public ListExecutionSettingsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListExtensionTypesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListExtensionTypes: results is dropped.
        /// </summary>
        public ListExtensionTypesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListExtensionsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListExtensions: the results passed in are not kept.
        /// </summary>
        public ListExtensionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListItemHistoryCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListItemHistory: results goes unused.
        /// </summary>
        public ListItemHistoryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListItemTypesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListItemTypes: exception, cancelled and userState reach the base; results does not.
        /// </summary>
        public ListItemTypesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListJobActionsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListJobActions: the results array is not stored.
        /// </summary>
        public ListJobActionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListJobStatesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListJobStates: results is discarded.
        /// </summary>
        public ListJobStatesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListJobTypesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListJobTypes: only Error, Cancelled and UserState are set.
        /// </summary>
        public ListJobTypesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListJobsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListJobs: results is ignored by this constructor.
        /// </summary>
        public ListJobsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListModelDrillthroughReportsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListModelDrillthroughReports: the results passed in are dropped.
        /// </summary>
        public ListModelDrillthroughReportsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListModelItemChildrenCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListModelItemChildren: results goes unused.
        /// </summary>
        public ListModelItemChildrenCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListModelItemTypesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListModelItemTypes: only the base's three values are kept.
        /// </summary>
        public ListModelItemTypesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListModelPerspectivesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListModelPerspectives: the results array is not kept.
        /// </summary>
        public ListModelPerspectivesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListMySubscriptionsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListMySubscriptions: results is discarded.
        /// </summary>
        public ListMySubscriptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListParameterStatesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListParameterStates: exception, cancelled and userState reach the base; results does
        /// not.
        /// </summary>
        public ListParameterStatesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListParameterTypesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListParameterTypes: results is ignored.
        /// </summary>
        public ListParameterTypesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListParentsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListParents: only the base fields are set.
        /// </summary>
        public ListParentsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListRolesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListRoles: the results passed in are not stored.
        /// </summary>
        public ListRolesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListScheduleStatesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListScheduleStates: results is dropped by this constructor.
        /// </summary>
        public ListScheduleStatesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListScheduledItemsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListScheduledItems: results goes unused.
        /// </summary>
        public ListScheduledItemsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListSchedulesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListSchedules: only Error, Cancelled and UserState are available.
        /// </summary>
        public ListSchedulesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListSecurityScopesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListSecurityScopes: the results array is discarded.
        /// </summary>
        public ListSecurityScopesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListSubscriptionsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListSubscriptions: results is not kept.
        /// </summary>
        public ListSubscriptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListSubscriptionsUsingDataSourceCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListSubscriptionsUsingDataSource: results is ignored; the base keeps the other three
        /// values.
        /// </summary>
        public ListSubscriptionsUsingDataSourceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ListTasksCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ListTasks: only exception, cancelled and userState are kept.
        /// </summary>
        public ListTasksCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class LogoffCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Logoff: results goes unused.
        /// </summary>
        public LogoffCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class LogonUserCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// LogonUser: the results passed in are dropped.
        /// </summary>
        public LogonUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class MoveItemCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// MoveItem: only the base fields are set.
        /// </summary>
        public MoveItemCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class PauseScheduleCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// PauseSchedule: results is discarded by this constructor.
        /// </summary>
        public PauseScheduleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class PrepareQueryCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// PrepareQuery: the results array is not stored.
        /// </summary>
        public PrepareQueryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class RegenerateModelCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// RegenerateModel: exception, cancelled and userState reach the base; results does not.
        /// </summary>
        public RegenerateModelCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class RemoveAllModelItemPoliciesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// RemoveAllModelItemPolicies: results is ignored.
        /// </summary>
        public RemoveAllModelItemPoliciesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ResumeScheduleCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ResumeSchedule: results is dropped.
        /// </summary>
        public ResumeScheduleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetCacheOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetCacheOptions: only Error, Cancelled and UserState are set.
        /// </summary>
        public SetCacheOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetCacheRefreshPlanPropertiesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetCacheRefreshPlanProperties: the results passed in are not kept.
        /// </summary>
        public SetCacheRefreshPlanPropertiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetDataDrivenSubscriptionPropertiesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetDataDrivenSubscriptionProperties: results goes unused.
        /// </summary>
        public SetDataDrivenSubscriptionPropertiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetDataSourceContentsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetDataSourceContents: the results array is discarded.
        /// </summary>
        public SetDataSourceContentsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetExecutionOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetExecutionOptions: only the base's three values are kept.
        /// </summary>
        public SetExecutionOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetItemDataSourcesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetItemDataSources: results is ignored by this constructor.
        /// </summary>
        public SetItemDataSourcesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetItemDefinitionCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetItemDefinition: results is not stored.
        /// </summary>
        public SetItemDefinitionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetItemHistoryLimitCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetItemHistoryLimit: exception, cancelled and userState reach the base; results does
        /// not.
        /// </summary>
        public SetItemHistoryLimitCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetItemHistoryOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetItemHistoryOptions: results is dropped.
        /// </summary>
        public SetItemHistoryOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetItemLinkCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetItemLink: only the base fields are set.
        /// </summary>
        public SetItemLinkCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetItemParametersCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetItemParameters: the results passed in are discarded.
        /// </summary>
        public SetItemParametersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetItemReferencesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetItemReferences: results goes unused.
        /// </summary>
        public SetItemReferencesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetModelDrillthroughReportsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetModelDrillthroughReports: the results array is ignored.
        /// </summary>
        public SetModelDrillthroughReportsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetModelItemPoliciesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetModelItemPolicies: only Error, Cancelled and UserState are set.
        /// </summary>
        public SetModelItemPoliciesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetPoliciesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetPolicies: results is not kept.
        /// </summary>
        public SetPoliciesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetPropertiesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetProperties: results is dropped by this constructor.
        /// </summary>
        public SetPropertiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetRolePropertiesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetRoleProperties: the results passed in are not stored.
        /// </summary>
        public SetRolePropertiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetSchedulePropertiesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetScheduleProperties: only exception, cancelled and userState are kept.
        /// </summary>
        public SetSchedulePropertiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetSubscriptionPropertiesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetSubscriptionProperties: results is discarded.
        /// </summary>
        public SetSubscriptionPropertiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetSystemPoliciesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetSystemPolicies: results goes unused.
        /// </summary>
        public SetSystemPoliciesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class SetSystemPropertiesCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// SetSystemProperties: the results array is ignored.
        /// </summary>
        public SetSystemPropertiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class TestConnectForDataSourceDefinitionCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// TestConnectForDataSourceDefinition: results is dropped, so no connection outcome beyond
        /// Error is exposed here.
        /// </summary>
        public TestConnectForDataSourceDefinitionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class TestConnectForItemDataSourceCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// TestConnectForItemDataSource: only the base's three values are kept; results is not.
        /// </summary>
        public TestConnectForItemDataSourceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class UpdateItemExecutionSnapshotCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// UpdateItemExecutionSnapshot: results is not stored by this constructor.
        /// </summary>
        public UpdateItemExecutionSnapshotCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class ValidateExtensionSettingsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// ValidateExtensionSettings: exception, cancelled and userState reach the base; results is
        /// discarded.
        /// </summary>
        public ValidateExtensionSettingsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
}
