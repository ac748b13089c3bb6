/*
 * Wraps the report server's SOAP operations for creating items, setting and reading item
 * definitions, and reading item types in a WCF client, and offers each operation in up to three
 * calling styles built on one another. The synchronous public method copies its loose arguments
 * into a request message and calls the explicit interface implementation through a cast to
 * ReportingService2010Soap. That implementation forwards the request to the ClientBase channel,
 * and the output parameters and returned ServerInfoHeader are then taken from the response. The
 * Begin/End pair takes the same route using the channel's asynchronous calls. The event-based
 * Async methods hand an object array of arguments to ClientBase.InvokeAsync, which later calls the
 * private OnBegin, OnEnd and OnCompleted helpers in that order, so array positions must agree
 * across all three.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SYNEMEX.SSRS.Domain.ReportingService2010
{
    public partial class ReportingService2010SoapClient : System.ServiceModel.ClientBase<ReportingService2010Soap>, ReportingService2010Soap
    {

        /// <summary>
        /// Raised once for each CreateCatalogItemAsync call when that call finishes, with its
        /// results, any error, the cancelled flag and the caller's userState. The handler runs
        /// through the callback that ClientBase.InvokeAsync posts to the synchronization context
        /// captured when the call started, so a UI-thread caller receives it on its own thread.
        /// </summary>
        public event System.EventHandler<CreateCatalogItemCompletedEventArgs> CreateCatalogItemCompleted;

        /// <summary>
        /// Raised by OnSetItemDefinitionCompleted when a SetItemDefinitionAsync call ends; if no
        /// handler is attached, that call's outcome, including any error, is lost.
        /// </summary>
        public event System.EventHandler<SetItemDefinitionCompletedEventArgs> SetItemDefinitionCompleted;

        /// <summary>
        /// Raised by OnGetItemDefinitionCompleted when a GetItemDefinitionAsync call ends; the
        /// returned definition bytes reach the handler only through this event.
        /// </summary>
        public event System.EventHandler<GetItemDefinitionCompletedEventArgs> GetItemDefinitionCompleted;

        public event System.EventHandler<GetItemTypeCompletedEventArgs> GetItemTypeCompleted;

        public event System.EventHandler<DeleteItemCompletedEventArgs> DeleteItemCompleted;

        public event System.EventHandler<MoveItemCompletedEventArgs> MoveItemCompleted;

        public event System.EventHandler<InheritParentSecurityCompletedEventArgs> InheritParentSecurityCompleted;

        public event System.EventHandler<ListItemHistoryCompletedEventArgs> ListItemHistoryCompleted;

        public event System.EventHandler<ListChildrenCompletedEventArgs> ListChildrenCompleted;

        public event System.EventHandler<ListDependentItemsCompletedEventArgs> ListDependentItemsCompleted;

        public event System.EventHandler<FindItemsCompletedEventArgs> FindItemsCompleted;

        public event System.EventHandler<ListParentsCompletedEventArgs> ListParentsCompleted;

        public event System.EventHandler<CreateFolderCompletedEventArgs> CreateFolderCompleted;

        public event System.EventHandler<SetPropertiesCompletedEventArgs> SetPropertiesCompleted;

        public event System.EventHandler<GetPropertiesCompletedEventArgs> GetPropertiesCompleted;

        public event System.EventHandler<SetItemReferencesCompletedEventArgs> SetItemReferencesCompleted;

        public event System.EventHandler<GetItemReferencesCompletedEventArgs> GetItemReferencesCompleted;

        public event System.EventHandler<ListItemTypesCompletedEventArgs> ListItemTypesCompleted;

        public event System.EventHandler<SetSubscriptionPropertiesCompletedEventArgs> SetSubscriptionPropertiesCompleted;

        public event System.EventHandler<GetSubscriptionPropertiesCompletedEventArgs> GetSubscriptionPropertiesCompleted;

        public event System.EventHandler<SetDataDrivenSubscriptionPropertiesCompletedEventArgs> SetDataDrivenSubscriptionPropertiesCompleted;

        public event System.EventHandler<GetDataDrivenSubscriptionPropertiesCompletedEventArgs> GetDataDrivenSubscriptionPropertiesCompleted;

        public event System.EventHandler<DeleteSubscriptionCompletedEventArgs> DeleteSubscriptionCompleted;

        public event System.EventHandler<CreateSubscriptionCompletedEventArgs> CreateSubscriptionCompleted;

        public event System.EventHandler<CreateDataDrivenSubscriptionCompletedEventArgs> CreateDataDrivenSubscriptionCompleted;

        public event System.EventHandler<GetExtensionSettingsCompletedEventArgs> GetExtensionSettingsCompleted;

        public event System.EventHandler<ValidateExtensionSettingsCompletedEventArgs> ValidateExtensionSettingsCompleted;

        public event System.EventHandler<ListSubscriptionsCompletedEventArgs> ListSubscriptionsCompleted;

        public event System.EventHandler<ListMySubscriptionsCompletedEventArgs> ListMySubscriptionsCompleted;

        public event System.EventHandler<ListSubscriptionsUsingDataSourceCompletedEventArgs> ListSubscriptionsUsingDataSourceCompleted;

        public event System.EventHandler<ChangeSubscriptionOwnerCompletedEventArgs> ChangeSubscriptionOwnerCompleted;

        public event System.EventHandler<CreateDataSourceCompletedEventArgs> CreateDataSourceCompleted;

        public event System.EventHandler<PrepareQueryCompletedEventArgs> PrepareQueryCompleted;

        public event System.EventHandler<EnableDataSourceCompletedEventArgs> EnableDataSourceCompleted;

        public event System.EventHandler<DisableDataSourceCompletedEventArgs> DisableDataSourceCompleted;

        public event System.EventHandler<SetDataSourceContentsCompletedEventArgs> SetDataSourceContentsCompleted;

        public event System.EventHandler<GetDataSourceContentsCompletedEventArgs> GetDataSourceContentsCompleted;

        public event System.EventHandler<ListDatabaseCredentialRetrievalOptionsCompletedEventArgs> ListDatabaseCredentialRetrievalOptionsCompleted;

        public event System.EventHandler<SetItemDataSourcesCompletedEventArgs> SetItemDataSourcesCompleted;

        public event System.EventHandler<GetItemDataSourcesCompletedEventArgs> GetItemDataSourcesCompleted;

        public event System.EventHandler<TestConnectForDataSourceDefinitionCompletedEventArgs> TestConnectForDataSourceDefinitionCompleted;

        public event System.EventHandler<TestConnectForItemDataSourceCompletedEventArgs> TestConnectForItemDataSourceCompleted;

        public event System.EventHandler<CreateRoleCompletedEventArgs> CreateRoleCompleted;

        public event System.EventHandler<SetRolePropertiesCompletedEventArgs> SetRolePropertiesCompleted;

        public event System.EventHandler<GetRolePropertiesCompletedEventArgs> GetRolePropertiesCompleted;

        public event System.EventHandler<DeleteRoleCompletedEventArgs> DeleteRoleCompleted;

        public event System.EventHandler<ListRolesCompletedEventArgs> ListRolesCompleted;

        public event System.EventHandler<ListTasksCompletedEventArgs> ListTasksCompleted;

        public event System.EventHandler<SetPoliciesCompletedEventArgs> SetPoliciesCompleted;

        public event System.EventHandler<GetPoliciesCompletedEventArgs> GetPoliciesCompleted;

        public event System.EventHandler<GetItemDataSourcePromptsCompletedEventArgs> GetItemDataSourcePromptsCompleted;

        public event System.EventHandler<GenerateModelCompletedEventArgs> GenerateModelCompleted;

        public event System.EventHandler<GetModelItemPermissionsCompletedEventArgs> GetModelItemPermissionsCompleted;

        public event System.EventHandler<SetModelItemPoliciesCompletedEventArgs> SetModelItemPoliciesCompleted;

        public event System.EventHandler<GetModelItemPoliciesCompletedEventArgs> GetModelItemPoliciesCompleted;

        public event System.EventHandler<GetUserModelCompletedEventArgs> GetUserModelCompleted;

        public event System.EventHandler<InheritModelItemParentSecurityCompletedEventArgs> InheritModelItemParentSecurityCompleted;

        public event System.EventHandler<SetModelDrillthroughReportsCompletedEventArgs> SetModelDrillthroughReportsCompleted;

        public event System.EventHandler<ListModelDrillthroughReportsCompletedEventArgs> ListModelDrillthroughReportsCompleted;

        public event System.EventHandler<ListModelItemChildrenCompletedEventArgs> ListModelItemChildrenCompleted;

        public event System.EventHandler<ListModelItemTypesCompletedEventArgs> ListModelItemTypesCompleted;

        public event System.EventHandler<ListModelPerspectivesCompletedEventArgs> ListModelPerspectivesCompleted;

        public event System.EventHandler<RegenerateModelCompletedEventArgs> RegenerateModelCompleted;

        public event System.EventHandler<RemoveAllModelItemPoliciesCompletedEventArgs> RemoveAllModelItemPoliciesCompleted;

        public event System.EventHandler<CreateScheduleCompletedEventArgs> CreateScheduleCompleted;

        public event System.EventHandler<DeleteScheduleCompletedEventArgs> DeleteScheduleCompleted;

        public event System.EventHandler<ListSchedulesCompletedEventArgs> ListSchedulesCompleted;

        public event System.EventHandler<GetSchedulePropertiesCompletedEventArgs> GetSchedulePropertiesCompleted;

        public event System.EventHandler<ListScheduleStatesCompletedEventArgs> ListScheduleStatesCompleted;

        public event System.EventHandler<PauseScheduleCompletedEventArgs> PauseScheduleCompleted;

        public event System.EventHandler<ResumeScheduleCompletedEventArgs> ResumeScheduleCompleted;

        public event System.EventHandler<SetSchedulePropertiesCompletedEventArgs> SetSchedulePropertiesCompleted;

        public event System.EventHandler<ListScheduledItemsCompletedEventArgs> ListScheduledItemsCompleted;

        public event System.EventHandler<SetItemParametersCompletedEventArgs> SetItemParametersCompleted;

        public event System.EventHandler<GetItemParametersCompletedEventArgs> GetItemParametersCompleted;

        public event System.EventHandler<ListParameterTypesCompletedEventArgs> ListParameterTypesCompleted;

        public event System.EventHandler<ListParameterStatesCompletedEventArgs> ListParameterStatesCompleted;

        public event System.EventHandler<CreateReportEditSessionCompletedEventArgs> CreateReportEditSessionCompleted;

        public event System.EventHandler<CreateLinkedItemCompletedEventArgs> CreateLinkedItemCompleted;

        public event System.EventHandler<SetItemLinkCompletedEventArgs> SetItemLinkCompleted;

        public event System.EventHandler<GetItemLinkCompletedEventArgs> GetItemLinkCompleted;

        public event System.EventHandler<ListExecutionSettingsCompletedEventArgs> ListExecutionSettingsCompleted;

        public event System.EventHandler<SetExecutionOptionsCompletedEventArgs> SetExecutionOptionsCompleted;

        public event System.EventHandler<GetExecutionOptionsCompletedEventArgs> GetExecutionOptionsCompleted;

        public event System.EventHandler<UpdateItemExecutionSnapshotCompletedEventArgs> UpdateItemExecutionSnapshotCompleted;

        public event System.EventHandler<SetCacheOptionsCompletedEventArgs> SetCacheOptionsCompleted;

        public event System.EventHandler<GetCacheOptionsCompletedEventArgs> GetCacheOptionsCompleted;

        public event System.EventHandler<FlushCacheCompletedEventArgs> FlushCacheCompleted;

        public event System.EventHandler<CreateItemHistorySnapshotCompletedEventArgs> CreateItemHistorySnapshotCompleted;

        public event System.EventHandler<DeleteItemHistorySnapshotCompletedEventArgs> DeleteItemHistorySnapshotCompleted;

        public event System.EventHandler<SetItemHistoryLimitCompletedEventArgs> SetItemHistoryLimitCompleted;

        public event System.EventHandler<GetItemHistoryLimitCompletedEventArgs> GetItemHistoryLimitCompleted;

        public event System.EventHandler<SetItemHistoryOptionsCompletedEventArgs> SetItemHistoryOptionsCompleted;

        public event System.EventHandler<GetItemHistoryOptionsCompletedEventArgs> GetItemHistoryOptionsCompleted;

        public event System.EventHandler<GetReportServerConfigInfoCompletedEventArgs> GetReportServerConfigInfoCompleted;

        public event System.EventHandler<IsSSLRequiredCompletedEventArgs> IsSSLRequiredCompleted;

        public event System.EventHandler<SetSystemPropertiesCompletedEventArgs> SetSystemPropertiesCompleted;

        public event System.EventHandler<GetSystemPropertiesCompletedEventArgs> GetSystemPropertiesCompleted;

        public event System.EventHandler<SetSystemPoliciesCompletedEventArgs> SetSystemPoliciesCompleted;

        public event System.EventHandler<GetSystemPoliciesCompletedEventArgs> GetSystemPoliciesCompleted;

        public event System.EventHandler<ListExtensionsCompletedEventArgs> ListExtensionsCompleted;

        public event System.EventHandler<ListExtensionTypesCompletedEventArgs> ListExtensionTypesCompleted;

        public event System.EventHandler<ListEventsCompletedEventArgs> ListEventsCompleted;

        public event System.EventHandler<FireEventCompletedEventArgs> FireEventCompleted;

        public event System.EventHandler<ListJobsCompletedEventArgs> ListJobsCompleted;

        public event System.EventHandler<ListJobTypesCompletedEventArgs> ListJobTypesCompleted;

        public event System.EventHandler<ListJobActionsCompletedEventArgs> ListJobActionsCompleted;

        public event System.EventHandler<ListJobStatesCompletedEventArgs> ListJobStatesCompleted;

        public event System.EventHandler<CancelJobCompletedEventArgs> CancelJobCompleted;

        public event System.EventHandler<CreateCacheRefreshPlanCompletedEventArgs> CreateCacheRefreshPlanCompleted;

        public event System.EventHandler<SetCacheRefreshPlanPropertiesCompletedEventArgs> SetCacheRefreshPlanPropertiesCompleted;

        public event System.EventHandler<GetCacheRefreshPlanPropertiesCompletedEventArgs> GetCacheRefreshPlanPropertiesCompleted;

        public event System.EventHandler<DeleteCacheRefreshPlanCompletedEventArgs> DeleteCacheRefreshPlanCompleted;

        public event System.EventHandler<ListCacheRefreshPlansCompletedEventArgs> ListCacheRefreshPlansCompleted;

        public event System.EventHandler<LogonUserCompletedEventArgs> LogonUserCompleted;

        public event System.EventHandler<LogoffCompletedEventArgs> LogoffCompleted;

        public event System.EventHandler<GetPermissionsCompletedEventArgs> GetPermissionsCompleted;

        public event System.EventHandler<GetSystemPermissionsCompletedEventArgs> GetSystemPermissionsCompleted;

        public event System.EventHandler<ListSecurityScopesCompletedEventArgs> ListSecurityScopesCompleted;

        /// <summary>
        /// Takes the binding and address from the application configuration. With no name given,
        /// ClientBase looks for the client endpoint configured for the ReportingService2010Soap
        /// contract and throws if none or more than one matches.
        /// </summary>
        public ReportingService2010SoapClient()
        {
        }

        /// <summary>
        /// Selects the configured client endpoint element by name, so one configuration file can
        /// hold several report-server endpoints and the caller picks one.
        /// </summary>
        public ReportingService2010SoapClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        /// <summary>
        /// Uses the binding of the named configured endpoint but replaces its address with the
        /// given string, which must parse as an absolute URI or construction fails.
        /// </summary>
        public ReportingService2010SoapClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Same as the string overload, but the address is given as an EndpointAddress, which can
        /// also carry identity and headers along with the URI.
        /// </summary>
        public ReportingService2010SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Builds the client entirely from code, without reading configuration, so binding settings
        /// such as security mode and message size limits must all be set on the binding passed in.
        /// </summary>
        public ReportingService2010SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Explicit contract member and the only point where a synchronous call leaves this class:
        /// it sends the whole request message over the channel ClientBase maintains. The
        /// EditorBrowsable attribute keeps it out of normal IntelliSense listings, so callers see
        /// the flattened overload instead.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateCatalogItemResponse ReportingService2010Soap.CreateCatalogItem(CreateCatalogItemRequest request)
        {
            // Communication failures and SOAP faults surface here as exceptions and pass unchanged
            // up through the public wrapper to its caller.
            return base.Channel.CreateCatalogItem(request);
        }

        /// <summary>
        /// Flattened form of the call: ItemType, Name, Parent, Overwrite, Definition and Properties
        /// go into one CreateCatalogItemRequest. From the response, ItemInfo and Warnings become
        /// out parameters and the ServerInfoHeader becomes the return value.
        /// </summary>
        public ServerInfoHeader CreateCatalogItem(TrustedUserHeader TrustedUserHeader, string ItemType, string Name, string Parent, bool Overwrite, byte[] Definition, Property[] Properties, out CatalogItem ItemInfo, out Warning[] Warnings)
        {
            CreateCatalogItemRequest inValue = new CreateCatalogItemRequest();
            // The header object is set on the request the same way as the body fields; a null
            // argument is passed through without any check.
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemType = ItemType;
            inValue.Name = Name;
            inValue.Parent = Parent;
            inValue.Overwrite = Overwrite;
            inValue.Definition = Definition;
            inValue.Properties = Properties;
            // The cast is required because the request-taking overload exists only as an explicit
            // interface member. Routing through it keeps a single path from the public method to
            // the channel.
            CreateCatalogItemResponse retVal = ((ReportingService2010Soap)(this)).CreateCatalogItem(inValue);
            // The out values are assigned only after the call returns. If the channel throws, the
            // exception leaves the method first and the caller's ItemInfo and Warnings variables
            // are never read back.
            ItemInfo = retVal.ItemInfo;
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginCreateCatalogItem(CreateCatalogItemRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateCatalogItem(request, callback, asyncState);
        }

        /// <summary>
        /// Starts the call without blocking. It builds the same request as the synchronous method
        /// and returns the channel's IAsyncResult; the callback fires when the call completes, and
        /// asyncState comes back as that result's AsyncState. The result must later be passed to
        /// EndCreateCatalogItem to get the outputs or the error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateCatalogItem(TrustedUserHeader TrustedUserHeader, string ItemType, string Name, string Parent, bool Overwrite, byte[] Definition, Property[] Properties, System.AsyncCallback callback, object asyncState)
        {
            CreateCatalogItemRequest inValue = new CreateCatalogItemRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemType = ItemType;
            inValue.Name = Name;
            inValue.Parent = Parent;
            inValue.Overwrite = Overwrite;
            inValue.Definition = Definition;
            inValue.Properties = Properties;
            return ((ReportingService2010Soap)(this)).BeginCreateCatalogItem(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End member. It completes the channel call identified by the IAsyncResult and
        /// returns the raw response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateCatalogItemResponse ReportingService2010Soap.EndCreateCatalogItem(System.IAsyncResult result)
        {
            return base.Channel.EndCreateCatalogItem(result);
        }

        /// <summary>
        /// Blocks until the matching Begin call has completed, rethrows any fault that call
        /// produced, and splits the response into ItemInfo, Warnings and the returned header, just
        /// as the synchronous method does. Passing an IAsyncResult from a different operation makes
        /// the channel reject it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateCatalogItem(System.IAsyncResult result, out CatalogItem ItemInfo, out Warning[] Warnings)
        {
            CreateCatalogItemResponse retVal = ((ReportingService2010Soap)(this)).EndCreateCatalogItem(result);
            ItemInfo = retVal.ItemInfo;
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// InvokeAsync calls this adapter with the array built in CreateCatalogItemAsync, and each
        /// slot is cast back by position: 0 header, 1 ItemType, 2 Name, 3 Parent, 4 Overwrite, 5
        /// Definition, 6 Properties. A slot holding the wrong type throws InvalidCastException at
        /// run time, but slots 1 to 3 are all strings, so swapping them fails silently and sends
        /// the values to the wrong fields.
        /// </summary>
        private System.IAsyncResult OnBeginCreateCatalogItem(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader _TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string _ItemType = ((string)(inValues[1]));
            string _Name = ((string)(inValues[2]));
            string _Parent = ((string)(inValues[3]));
            // Overwrite arrives boxed. It unboxes cleanly because CreateCatalogItemAsync boxed a
            // bool into slot 4, so true in slot 4 comes back as true.
            bool _Overwrite = ((bool)(inValues[4]));
            byte[] _Definition = ((byte[])(inValues[5]));
            Property[] _Properties = ((Property[])(inValues[6]));
            return this.BeginCreateCatalogItem(_TrustedUserHeader, _ItemType, _Name, _Parent, _Overwrite, _Definition, _Properties, callback, asyncState);
        }

        /// <summary>
        /// Called by InvokeAsync after the operation finishes. It calls the public End method and
        /// packs the outputs in the order ItemInfo, Warnings, ServerInfoHeader. This array becomes
        /// e.Results, which OnCreateCatalogItemCompleted hands to
        /// CreateCatalogItemCompletedEventArgs, so its positions must match how that type reads
        /// Results.
        /// </summary>
        private object[] OnEndCreateCatalogItem(System.IAsyncResult result)
        {
            // GetDefaultValueForInitialization gives default(T), which is null here, so the locals
            // start with a value; the out arguments of the End call overwrite both.
            CatalogItem _ItemInfo = this.GetDefaultValueForInitialization<CatalogItem>();
            Warning[] _Warnings = this.GetDefaultValueForInitialization<Warning[]>();
            // If End throws, InvokeAsync records the exception as the completion's Error instead
            // of letting it escape, and no results array is produced for that call.
            ServerInfoHeader _ServerInfoHeaderValue = this.EndCreateCatalogItem(result, out _ItemInfo, out _Warnings);
            return new object[] {
                    _ItemInfo,
                    _Warnings,
                    _ServerInfoHeaderValue};
        }

        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts once the call ends, on the
        /// synchronization context captured when CreateCatalogItemAsync was called.
        /// </summary>
        private void OnCreateCatalogItemCompleted(object state)
        {
            // With no subscriber, the outcome is discarded. That includes any error, because the
            // event-based path never throws failures to the code that started the call.
            if ((this.CreateCatalogItemCompleted != null))
            {
                // The state object here is the InvokeAsyncCompletedEventArgs that ClientBase
                // builds, and its four parts are copied into the operation-specific event args.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateCatalogItemCompleted(this, new CreateCatalogItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState, so handlers of overlapping calls
        /// cannot tell them apart by their state.
        /// </summary>
        public void CreateCatalogItemAsync(TrustedUserHeader TrustedUserHeader, string ItemType, string Name, string Parent, bool Overwrite, byte[] Definition, Property[] Properties)
        {
            this.CreateCatalogItemAsync(TrustedUserHeader, ItemType, Name, Parent, Overwrite, Definition, Properties, null);
        }

        /// <summary>
        /// Starts the call and returns immediately. The three delegates are created on first use
        /// and kept in fields, so later calls reuse the same instances instead of allocating new
        /// ones each time.
        /// </summary>
        public void CreateCatalogItemAsync(TrustedUserHeader TrustedUserHeader, string ItemType, string Name, string Parent, bool Overwrite, byte[] Definition, Property[] Properties, object userState)
        {
            if ((this.onBeginCreateCatalogItemDelegate == null))
            {
                this.onBeginCreateCatalogItemDelegate = new BeginOperationDelegate(this.OnBeginCreateCatalogItem);
            }
            if ((this.onEndCreateCatalogItemDelegate == null))
            {
                this.onEndCreateCatalogItemDelegate = new EndOperationDelegate(this.OnEndCreateCatalogItem);
            }
            if ((this.onCreateCatalogItemCompletedDelegate == null))
            {
                this.onCreateCatalogItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateCatalogItemCompleted);
            }
            // Arguments are boxed into the array in declared order, and OnBeginCreateCatalogItem
            // reads them back by those same indexes. userState travels through ClientBase to the
            // UserState of the completed event.
            base.InvokeAsync(this.onBeginCreateCatalogItemDelegate, new object[] {
                        TrustedUserHeader,
                        ItemType,
                        Name,
                        Parent,
                        Overwrite,
                        Definition,
                        Properties}, this.onEndCreateCatalogItemDelegate, this.onCreateCatalogItemCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit contract member for SetItemDefinition. It sends the whole request message over
        /// the ClientBase channel and returns the raw response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetItemDefinitionResponse ReportingService2010Soap.SetItemDefinition(SetItemDefinitionRequest request)
        {
            return base.Channel.SetItemDefinition(request);
        }

        /// <summary>
        /// Sends ItemPath, Definition and Properties in one SetItemDefinitionRequest. Only Warnings
        /// comes back as an out parameter, plus the returned header; unlike CreateCatalogItem, no
        /// ItemInfo is returned.
        /// </summary>
        public ServerInfoHeader SetItemDefinition(TrustedUserHeader TrustedUserHeader, string ItemPath, byte[] Definition, Property[] Properties, out Warning[] Warnings)
        {
            SetItemDefinitionRequest inValue = new SetItemDefinitionRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Definition = Definition;
            inValue.Properties = Properties;
            // The same interface cast as in CreateCatalogItem is what reaches the explicit member,
            // which is the only part of this call that talks to the channel.
            SetItemDefinitionResponse retVal = ((ReportingService2010Soap)(this)).SetItemDefinition(inValue);
            // Warnings is taken from the response as it stands, so a response that carries no
            // warnings yields whatever the response holds, which may be null rather than an empty
            // array.
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginSetItemDefinition(SetItemDefinitionRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetItemDefinition(request, callback, asyncState);
        }

        /// <summary>
        /// Non-blocking start of SetItemDefinition. It builds the same request as the synchronous
        /// form, and the returned IAsyncResult must be passed to EndSetItemDefinition.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetItemDefinition(TrustedUserHeader TrustedUserHeader, string ItemPath, byte[] Definition, Property[] Properties, System.AsyncCallback callback, object asyncState)
        {
            SetItemDefinitionRequest inValue = new SetItemDefinitionRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Definition = Definition;
            inValue.Properties = Properties;
            return ((ReportingService2010Soap)(this)).BeginSetItemDefinition(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetItemDefinitionResponse ReportingService2010Soap.EndSetItemDefinition(System.IAsyncResult result)
        {
            return base.Channel.EndSetItemDefinition(result);
        }

        /// <summary>
        /// Waits for the matching Begin call if it is still running, rethrows its fault if there is
        /// one, and otherwise returns the header with Warnings as the out parameter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetItemDefinition(System.IAsyncResult result, out Warning[] Warnings)
        {
            SetItemDefinitionResponse retVal = ((ReportingService2010Soap)(this)).EndSetItemDefinition(result);
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Unpacks the array built in SetItemDefinitionAsync by position: 0 header, 1 ItemPath, 2
        /// Definition, 3 Properties. Any change to the argument list must change both places
        /// together.
        /// </summary>
        private System.IAsyncResult OnBeginSetItemDefinition(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader _TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string _ItemPath = ((string)(inValues[1]));
            byte[] _Definition = ((byte[])(inValues[2]));
            Property[] _Properties = ((Property[])(inValues[3]));
            return this.BeginSetItemDefinition(_TrustedUserHeader, _ItemPath, _Definition, _Properties, callback, asyncState);
        }

        /// <summary>
        /// Packs Warnings first and the ServerInfoHeader second. This order becomes e.Results for
        /// SetItemDefinitionCompletedEventArgs and must match what that type reads.
        /// </summary>
        private object[] OnEndSetItemDefinition(System.IAsyncResult result)
        {
            // Starts as default(T), which is null, and is always overwritten by the out argument
            // of the End call below.
            Warning[] _Warnings = this.GetDefaultValueForInitialization<Warning[]>();
            ServerInfoHeader _ServerInfoHeaderValue = this.EndSetItemDefinition(result, out _Warnings);
            return new object[] {
                    _Warnings,
                    _ServerInfoHeaderValue};
        }

        /// <summary>
        /// Completion callback posted by InvokeAsync; it forwards results, error, cancellation and
        /// userState only when a handler is attached.
        /// </summary>
        private void OnSetItemDefinitionCompleted(object state)
        {
            if ((this.SetItemDefinitionCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetItemDefinitionCompleted(this, new SetItemDefinitionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts SetItemDefinition with a null userState.
        /// </summary>
        public void SetItemDefinitionAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, byte[] Definition, Property[] Properties)
        {
            this.SetItemDefinitionAsync(TrustedUserHeader, ItemPath, Definition, Properties, null);
        }

        /// <summary>
        /// Creates the begin, end and completion delegates once and reuses them on later calls,
        /// then starts the call through InvokeAsync with the four arguments in the order
        /// OnBeginSetItemDefinition expects.
        /// </summary>
        public void SetItemDefinitionAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, byte[] Definition, Property[] Properties, object userState)
        {
            if ((this.onBeginSetItemDefinitionDelegate == null))
            {
                this.onBeginSetItemDefinitionDelegate = new BeginOperationDelegate(this.OnBeginSetItemDefinition);
            }
            if ((this.onEndSetItemDefinitionDelegate == null))
            {
                this.onEndSetItemDefinitionDelegate = new EndOperationDelegate(this.OnEndSetItemDefinition);
            }
            if ((this.onSetItemDefinitionCompletedDelegate == null))
            {
                this.onSetItemDefinitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetItemDefinitionCompleted);
            }
            base.InvokeAsync(this.onBeginSetItemDefinitionDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        Definition,
                        Properties}, this.onEndSetItemDefinitionDelegate, this.onSetItemDefinitionCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit contract member for GetItemDefinition; it hands the request to the ClientBase
        /// channel and returns the raw response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemDefinitionResponse ReportingService2010Soap.GetItemDefinition(GetItemDefinitionRequest request)
        {
            return base.Channel.GetItemDefinition(request);
        }

        /// <summary>
        /// Sends only the header and ItemPath. The item's content comes back as the Definition byte
        /// array out parameter, assigned straight from the response without being copied or
        /// checked.
        /// </summary>
        public ServerInfoHeader GetItemDefinition(TrustedUserHeader TrustedUserHeader, string ItemPath, out byte[] Definition)
        {
            GetItemDefinitionRequest inValue = new GetItemDefinitionRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            GetItemDefinitionResponse retVal = ((ReportingService2010Soap)(this)).GetItemDefinition(inValue);
            Definition = retVal.Definition;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Explicit Begin member; it starts the channel call with the prepared request and passes
        /// callback and asyncState through unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetItemDefinition(GetItemDefinitionRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetItemDefinition(request, callback, asyncState);
        }

        /// <summary>
        /// Non-blocking start of GetItemDefinition. The definition bytes become available only
        /// after EndGetItemDefinition is called with the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItemDefinition(TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState)
        {
            GetItemDefinitionRequest inValue = new GetItemDefinitionRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            return ((ReportingService2010Soap)(this)).BeginGetItemDefinition(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemDefinitionResponse ReportingService2010Soap.EndGetItemDefinition(System.IAsyncResult result)
        {
            return base.Channel.EndGetItemDefinition(result);
        }

        /// <summary>
        /// Completes the call started by BeginGetItemDefinition, rethrowing any fault, and hands
        /// back the definition bytes through the out parameter and the header as the return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetItemDefinition(System.IAsyncResult result, out byte[] Definition)
        {
            GetItemDefinitionResponse retVal = ((ReportingService2010Soap)(this)).EndGetItemDefinition(result);
            Definition = retVal.Definition;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Reads slot 0 as the header and slot 1 as ItemPath, the order in which
        /// GetItemDefinitionAsync builds the array.
        /// </summary>
        private System.IAsyncResult OnBeginGetItemDefinition(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader _TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string _ItemPath = ((string)(inValues[1]));
            return this.BeginGetItemDefinition(_TrustedUserHeader, _ItemPath, callback, asyncState);
        }

        /// <summary>
        /// Packs Definition first and the header second for e.Results;
        /// GetItemDefinitionCompletedEventArgs receives this array unchanged.
        /// </summary>
        private object[] OnEndGetItemDefinition(System.IAsyncResult result)
        {
            // Null to start with; replaced by the bytes from the response through the out argument
            // of EndGetItemDefinition.
            byte[] _Definition = this.GetDefaultValueForInitialization<byte[]>();
            ServerInfoHeader _ServerInfoHeaderValue = this.EndGetItemDefinition(result, out _Definition);
            return new object[] {
                    _Definition,
                    _ServerInfoHeaderValue};
        }

        /// <summary>
        /// Forwards the completion to GetItemDefinitionCompleted if anyone is subscribed. Without a
        /// subscriber, the fetched definition is dropped.
        /// </summary>
        private void OnGetItemDefinitionCompleted(object state)
        {
            if ((this.GetItemDefinitionCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetItemDefinitionCompleted(this, new GetItemDefinitionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts GetItemDefinition with a null userState.
        /// </summary>
        public void GetItemDefinitionAsync(TrustedUserHeader TrustedUserHeader, string ItemPath)
        {
            this.GetItemDefinitionAsync(TrustedUserHeader, ItemPath, null);
        }

        /// <summary>
        /// Builds the three delegates on first use, then boxes the header and ItemPath into the
        /// array that OnBeginGetItemDefinition reads by index.
        /// </summary>
        public void GetItemDefinitionAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, object userState)
        {
            if ((this.onBeginGetItemDefinitionDelegate == null))
            {
                this.onBeginGetItemDefinitionDelegate = new BeginOperationDelegate(this.OnBeginGetItemDefinition);
            }
            if ((this.onEndGetItemDefinitionDelegate == null))
            {
                this.onEndGetItemDefinitionDelegate = new EndOperationDelegate(this.OnEndGetItemDefinition);
            }
            if ((this.onGetItemDefinitionCompletedDelegate == null))
            {
                this.onGetItemDefinitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItemDefinitionCompleted);
            }
            base.InvokeAsync(this.onBeginGetItemDefinitionDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndGetItemDefinitionDelegate, this.onGetItemDefinitionCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit contract member for GetItemType; it sends the request over the ClientBase
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemTypeResponse ReportingService2010Soap.GetItemType(GetItemTypeRequest request)
        {
            return base.Channel.GetItemType(request);
        }

        /// <summary>
        /// Sends the header and ItemPath, and returns the item's type as a plain string out
        /// parameter taken from the response. No mapping to an enum or validation is done here, so
        /// callers compare the raw string.
        /// </summary>
        public ServerInfoHeader GetItemType(TrustedUserHeader TrustedUserHeader, string ItemPath, out string Type)
        {
            GetItemTypeRequest inValue = new GetItemTypeRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            // Goes through the interface cast like the other synchronous wrappers, so faults from
            // the channel reach the caller as exceptions before Type is assigned.
            GetItemTypeResponse retVal = ((ReportingService2010Soap)(this)).GetItemType(inValue);
            Type = retVal.Type;
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetItemType(GetItemTypeRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetItemType(request, callback, asyncState);
        }

        /// <summary>
        /// Non-blocking start of GetItemType. It builds the same request as the synchronous form,
        /// and the result must be completed with EndGetItemType.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItemType(TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState)
        {
            GetItemTypeRequest inValue = new GetItemTypeRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            return ((ReportingService2010Soap)(this)).BeginGetItemType(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End member that completes the channel call identified by the IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemTypeResponse ReportingService2010Soap.EndGetItemType(System.IAsyncResult result)
        {
            return base.Channel.EndGetItemType(result);
        }

        /// <summary>
        /// Completes the matching BeginGetItemType call, rethrowing any fault, and hands back the
        /// type string through the out parameter and the header as the return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetItemType(System.IAsyncResult result, out string Type)
        {
            GetItemTypeResponse retVal = ((ReportingService2010Soap)(this)).EndGetItemType(result);
            Type = retVal.Type;
            return retVal.ServerInfoHeader;
        }
    }
}
