/*
 * Declares the WCF client contract for the report server's 2010 SOAP endpoint. A caller builds a
 * request object and passes it either to the blocking method or to the matching Begin method. WCF
 * serializes the request with XmlSerializer and sends it under an action made of
 * ReportServerNamespace.Uri plus "/" and the operation name. It then reads the reply into the
 * response type that both forms share. With the asynchronous form, the IAsyncResult returned by
 * Begin must be passed to the matching End method, which yields that response or raises the fault.
 * The interface holds no state, and ConfigurationName links it to endpoint configuration entries
 * with that contract name.
 */
namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    using System;
    using System.ServiceModel;

    /// <summary>
    /// The ReportingService2010 SOAP contract the client talks to: each operation in its
    /// synchronous and its Begin/End form, with document/literal messages in the 2010 namespace.
    /// The XmlSerializer format is also named on each operation, where Mono's WCF looks for it.
    /// </summary>
    [ServiceContract(Namespace = ReportServerNamespace.Uri, ConfigurationName = "ReportingService2010.ReportingService2010Soap")]
    [XmlSerializerFormat]
    public interface ReportingService2010Soap {
        /// <summary>
        /// Goes out with the action ReportServerNamespace.Uri + "/CancelJob", and the reply is read
        /// into CancelJobResponse. ReplyAction "*" lets WCF accept that reply whatever action
        /// header it carries, instead of requiring one fixed reply action.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/CancelJob", ReplyAction = "*"), XmlSerializerFormat]
        CancelJobResponse CancelJob(CancelJobRequest request);
        /// <summary>
        /// Uses the same Action string as the synchronous CancelJob. WCF pairs the two by operation
        /// name and refuses to build the contract if their Action values differ, so any edit must
        /// be made to both attributes.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/CancelJob", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginCancelJob(CancelJobRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Has no attribute of its own; WCF finds it from the Begin method's name. Pass it, once,
        /// the IAsyncResult that BeginCancelJob returned. It waits if the call is still running,
        /// and a fault surfaces here rather than from Begin.
        /// </summary>
        CancelJobResponse EndCancelJob(IAsyncResult result);
        /// <summary>
        /// Sends a ChangeSubscriptionOwnerRequest under the action ending in
        /// "/ChangeSubscriptionOwner". The C# method name also serves as the WCF operation name
        /// that ties this method to the Begin/End pair below.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ChangeSubscriptionOwner", ReplyAction = "*"), XmlSerializerFormat]
        ChangeSubscriptionOwnerResponse ChangeSubscriptionOwner(ChangeSubscriptionOwnerRequest request);
        /// <summary>
        /// The callback runs when the reply has arrived, possibly on a thread other than the
        /// caller's. asyncState is handed back unchanged as IAsyncResult.AsyncState, so the caller
        /// can carry its own context through the call.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ChangeSubscriptionOwner", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginChangeSubscriptionOwner(ChangeSubscriptionOwnerRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Returns the same ChangeSubscriptionOwnerResponse type as the blocking call, so a caller
        /// can switch between the two forms without changing how it reads the reply.
        /// </summary>
        ChangeSubscriptionOwnerResponse EndChangeSubscriptionOwner(IAsyncResult result);
        /// <summary>
        /// The action resolves to ReportServerNamespace.Uri followed by "/CreateCacheRefreshPlan".
        /// Because Action is set explicitly, renaming this C# method would not change what goes on
        /// the wire, but it would break the pairing with BeginCreateCacheRefreshPlan.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/CreateCacheRefreshPlan", ReplyAction = "*"), XmlSerializerFormat]
        CreateCacheRefreshPlanResponse CreateCacheRefreshPlan(CreateCacheRefreshPlanRequest request);
        /// <summary>
        /// For WCF to treat this method as the asynchronous form, it needs AsyncPattern = true, a
        /// Begin prefix, the request parameter first, and AsyncCallback and object state as the
        /// last two parameters.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/CreateCacheRefreshPlan", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginCreateCacheRefreshPlan(CreateCacheRefreshPlanRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Must be called even when the caller ignores the result, because End is where the
        /// operation's outcome, including any fault, is collected.
        /// </summary>
        CreateCacheRefreshPlanResponse EndCreateCacheRefreshPlan(IAsyncResult result);
        /// <summary>
        /// CreateCatalogItem sends one CreateCatalogItemRequest and gets back one
        /// CreateCatalogItemResponse. Every operation here follows that single-request,
        /// single-response shape, so the parameters themselves travel inside the request type.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/CreateCatalogItem", ReplyAction = "*"), XmlSerializerFormat]
        CreateCatalogItemResponse CreateCatalogItem(CreateCatalogItemRequest request);
        /// <summary>
        /// Begin returns as soon as the request is handed to the channel. The
        /// CreateCatalogItemResponse only becomes available through EndCreateCatalogItem.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/CreateCatalogItem", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginCreateCatalogItem(CreateCatalogItemRequest request, AsyncCallback callback, object asyncState);
        CreateCatalogItemResponse EndCreateCatalogItem(IAsyncResult result);
        /// <summary>
        /// The action text is the namespace URI with "/CreateDataDrivenSubscription" appended. Any
        /// change to the spelling or letter case of that suffix changes the action sent to the
        /// server.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/CreateDataDrivenSubscription", ReplyAction = "*"), XmlSerializerFormat]
        CreateDataDrivenSubscriptionResponse CreateDataDrivenSubscription(CreateDataDrivenSubscriptionRequest request);
        /// <summary>
        /// Must repeat the exact Action of CreateDataDrivenSubscription above, or WCF throws when
        /// the contract description is built, before any call is made.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/CreateDataDrivenSubscription", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginCreateDataDrivenSubscription(CreateDataDrivenSubscriptionRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Calling End with an IAsyncResult from a different operation's Begin is not valid; the
        /// result must come from BeginCreateDataDrivenSubscription.
        /// </summary>
        CreateDataDrivenSubscriptionResponse EndCreateDataDrivenSubscription(IAsyncResult result);
        /// <summary>
        /// CreateDataSource posts its request under ReportServerNamespace.Uri + "/CreateDataSource"
        /// and deserializes the reply into CreateDataSourceResponse using the XmlSerializer format
        /// declared on the interface and the operation.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/CreateDataSource", ReplyAction = "*"), XmlSerializerFormat]
        CreateDataSourceResponse CreateDataSource(CreateDataSourceRequest request);
        /// <summary>
        /// The asynchronous form of CreateDataSource, built from the same request type, so a caller
        /// can build the request once and choose either form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/CreateDataSource", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginCreateDataSource(CreateDataSourceRequest request, AsyncCallback callback, object asyncState);
        CreateDataSourceResponse EndCreateDataSource(IAsyncResult result);
        /// <summary>
        /// The action ends in "/CreateFolder". The reply's own action is not checked, because
        /// ReplyAction is "*".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/CreateFolder", ReplyAction = "*"), XmlSerializerFormat]
        CreateFolderResponse CreateFolder(CreateFolderRequest request);
        /// <summary>
        /// Follows the same Begin/End pairing rules as every operation in this contract: same
        /// Action as the sync method, and End located by name.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/CreateFolder", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginCreateFolder(CreateFolderRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Blocks until the CreateFolder reply arrives if called before the callback has fired.
        /// </summary>
        CreateFolderResponse EndCreateFolder(IAsyncResult result);
        /// <summary>
        /// Sends CreateItemHistorySnapshotRequest with the action ReportServerNamespace.Uri +
        /// "/CreateItemHistorySnapshot"; the reply is read into CreateItemHistorySnapshotResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/CreateItemHistorySnapshot", ReplyAction = "*"), XmlSerializerFormat]
        CreateItemHistorySnapshotResponse CreateItemHistorySnapshot(CreateItemHistorySnapshotRequest request);
        /// <summary>
        /// asyncState is passed through untouched and may be null when the caller needs no context
        /// in the callback.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/CreateItemHistorySnapshot", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginCreateItemHistorySnapshot(CreateItemHistorySnapshotRequest request, AsyncCallback callback, object asyncState);
        CreateItemHistorySnapshotResponse EndCreateItemHistorySnapshot(IAsyncResult result);
        /// <summary>
        /// The action resolves to the namespace URI followed by "/CreateLinkedItem". The
        /// synchronous call holds the calling thread until the reply has been deserialized or a
        /// fault is raised.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/CreateLinkedItem", ReplyAction = "*"), XmlSerializerFormat]
        CreateLinkedItemResponse CreateLinkedItem(CreateLinkedItemRequest request);
        /// <summary>
        /// Pairs with CreateLinkedItem through the operation name "CreateLinkedItem", which WCF
        /// derives by removing the Begin prefix.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/CreateLinkedItem", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginCreateLinkedItem(CreateLinkedItemRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Yields CreateLinkedItemResponse, the same type the synchronous call returns.
        /// </summary>
        CreateLinkedItemResponse EndCreateLinkedItem(IAsyncResult result);
        /// <summary>
        /// CreateReportEditSession is sent under the action ending in "/CreateReportEditSession"
        /// and returns CreateReportEditSessionResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/CreateReportEditSession", ReplyAction = "*"), XmlSerializerFormat]
        CreateReportEditSessionResponse CreateReportEditSession(CreateReportEditSessionRequest request);
        /// <summary>
        /// The callback argument may be null; the caller then waits through
        /// EndCreateReportEditSession or the IAsyncResult's wait handle instead.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/CreateReportEditSession", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginCreateReportEditSession(CreateReportEditSessionRequest request, AsyncCallback callback, object asyncState);
        CreateReportEditSessionResponse EndCreateReportEditSession(IAsyncResult result);
        /// <summary>
        /// Sends CreateRoleRequest with the action ReportServerNamespace.Uri + "/CreateRole".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/CreateRole", ReplyAction = "*"), XmlSerializerFormat]
        CreateRoleResponse CreateRole(CreateRoleRequest request);
        /// <summary>
        /// Same Action as CreateRole above, which WCF requires when a synchronous method and a
        /// Begin/End pair share an operation name.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/CreateRole", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginCreateRole(CreateRoleRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Receives the IAsyncResult from BeginCreateRole and returns the deserialized
        /// CreateRoleResponse.
        /// </summary>
        CreateRoleResponse EndCreateRole(IAsyncResult result);
        /// <summary>
        /// The action ends in "/CreateSchedule", and the reply becomes a CreateScheduleResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/CreateSchedule", ReplyAction = "*"), XmlSerializerFormat]
        CreateScheduleResponse CreateSchedule(CreateScheduleRequest request);
        /// <summary>
        /// Starts CreateSchedule without blocking; completion is reported through the callback or
        /// the returned IAsyncResult.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/CreateSchedule", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginCreateSchedule(CreateScheduleRequest request, AsyncCallback callback, object asyncState);
        CreateScheduleResponse EndCreateSchedule(IAsyncResult result);
        /// <summary>
        /// CreateSubscription is posted under ReportServerNamespace.Uri + "/CreateSubscription".
        /// CreateDataDrivenSubscription is a separate operation with its own action and message
        /// types.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/CreateSubscription", ReplyAction = "*"), XmlSerializerFormat]
        CreateSubscriptionResponse CreateSubscription(CreateSubscriptionRequest request);
        /// <summary>
        /// Asynchronous CreateSubscription; its Action must stay identical to the synchronous
        /// attribute above.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/CreateSubscription", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginCreateSubscription(CreateSubscriptionRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// The EndCreateSubscription name is what lets WCF attach this method to
        /// BeginCreateSubscription; renaming only one of the two breaks the pair.
        /// </summary>
        CreateSubscriptionResponse EndCreateSubscription(IAsyncResult result);
        /// <summary>
        /// Sends DeleteCacheRefreshPlanRequest with the action ending in "/DeleteCacheRefreshPlan".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/DeleteCacheRefreshPlan", ReplyAction = "*"), XmlSerializerFormat]
        DeleteCacheRefreshPlanResponse DeleteCacheRefreshPlan(DeleteCacheRefreshPlanRequest request);
        /// <summary>
        /// Begin form of DeleteCacheRefreshPlan; the request object passes to the channel
        /// unchanged.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/DeleteCacheRefreshPlan", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginDeleteCacheRefreshPlan(DeleteCacheRefreshPlanRequest request, AsyncCallback callback, object asyncState);
        DeleteCacheRefreshPlanResponse EndDeleteCacheRefreshPlan(IAsyncResult result);
        /// <summary>
        /// DeleteItem goes out under ReportServerNamespace.Uri + "/DeleteItem" and returns
        /// DeleteItemResponse, even if that response carries no data.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/DeleteItem", ReplyAction = "*"), XmlSerializerFormat]
        DeleteItemResponse DeleteItem(DeleteItemRequest request);
        /// <summary>
        /// Starts DeleteItem asynchronously; any server fault is raised from EndDeleteItem, not
        /// from this call.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/DeleteItem", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginDeleteItem(DeleteItemRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Completes the DeleteItem call; call it once per Begin.
        /// </summary>
        DeleteItemResponse EndDeleteItem(IAsyncResult result);
        /// <summary>
        /// The action is the namespace URI plus "/DeleteItemHistorySnapshot".
        /// CreateItemHistorySnapshot above uses a distinct action and distinct message types.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/DeleteItemHistorySnapshot", ReplyAction = "*"), XmlSerializerFormat]
        DeleteItemHistorySnapshotResponse DeleteItemHistorySnapshot(DeleteItemHistorySnapshotRequest request);
        /// <summary>
        /// Mirrors the synchronous DeleteItemHistorySnapshot with the same Action and request type.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/DeleteItemHistorySnapshot", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginDeleteItemHistorySnapshot(DeleteItemHistorySnapshotRequest request, AsyncCallback callback, object asyncState);
        DeleteItemHistorySnapshotResponse EndDeleteItemHistorySnapshot(IAsyncResult result);
        /// <summary>
        /// Sends DeleteRoleRequest under the action ending in "/DeleteRole".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/DeleteRole", ReplyAction = "*"), XmlSerializerFormat]
        DeleteRoleResponse DeleteRole(DeleteRoleRequest request);
        /// <summary>
        /// Asynchronous DeleteRole, matched to the sync method by the operation name "DeleteRole".
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/DeleteRole", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginDeleteRole(DeleteRoleRequest request, AsyncCallback callback, object asyncState);
        DeleteRoleResponse EndDeleteRole(IAsyncResult result);
        /// <summary>
        /// DeleteSchedule posts its request with the action ReportServerNamespace.Uri +
        /// "/DeleteSchedule".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/DeleteSchedule", ReplyAction = "*"), XmlSerializerFormat]
        DeleteScheduleResponse DeleteSchedule(DeleteScheduleRequest request);
        /// <summary>
        /// Begin form; asyncState comes back as IAsyncResult.AsyncState inside the callback.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/DeleteSchedule", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginDeleteSchedule(DeleteScheduleRequest request, AsyncCallback callback, object asyncState);
        DeleteScheduleResponse EndDeleteSchedule(IAsyncResult result);
        /// <summary>
        /// The action ends in "/DeleteSubscription", and the reply is read into
        /// DeleteSubscriptionResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/DeleteSubscription", ReplyAction = "*"), XmlSerializerFormat]
        DeleteSubscriptionResponse DeleteSubscription(DeleteSubscriptionRequest request);
        /// <summary>
        /// Same Action as DeleteSubscription; WCF refuses to build the contract if the two differ.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/DeleteSubscription", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginDeleteSubscription(DeleteSubscriptionRequest request, AsyncCallback callback, object asyncState);
        DeleteSubscriptionResponse EndDeleteSubscription(IAsyncResult result);
        /// <summary>
        /// DisableDataSource is sent under ReportServerNamespace.Uri + "/DisableDataSource".
        /// EnableDataSource below is its own operation with its own action.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/DisableDataSource", ReplyAction = "*"), XmlSerializerFormat]
        DisableDataSourceResponse DisableDataSource(DisableDataSourceRequest request);
        /// <summary>
        /// Asynchronous DisableDataSource, paired by name with EndDisableDataSource.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/DisableDataSource", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginDisableDataSource(DisableDataSourceRequest request, AsyncCallback callback, object asyncState);
        DisableDataSourceResponse EndDisableDataSource(IAsyncResult result);
        /// <summary>
        /// Sends EnableDataSourceRequest with the action ending in "/EnableDataSource".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/EnableDataSource", ReplyAction = "*"), XmlSerializerFormat]
        EnableDataSourceResponse EnableDataSource(EnableDataSourceRequest request);
        /// <summary>
        /// Begin form of EnableDataSource; it returns before the server replies.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/EnableDataSource", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginEnableDataSource(EnableDataSourceRequest request, AsyncCallback callback, object asyncState);
        EnableDataSourceResponse EndEnableDataSource(IAsyncResult result);
        /// <summary>
        /// FindItems goes out under the namespace URI plus "/FindItems", and its results come back
        /// in FindItemsResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/FindItems", ReplyAction = "*"), XmlSerializerFormat]
        FindItemsResponse FindItems(FindItemsRequest request);
        /// <summary>
        /// Starts FindItems; the results are only available once EndFindItems has been called with
        /// this IAsyncResult.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/FindItems", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginFindItems(FindItemsRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Returns FindItemsResponse, or throws whatever fault the FindItems call produced.
        /// </summary>
        FindItemsResponse EndFindItems(IAsyncResult result);
        /// <summary>
        /// The action is ReportServerNamespace.Uri + "/FireEvent", with the reply read into
        /// FireEventResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/FireEvent", ReplyAction = "*"), XmlSerializerFormat]
        FireEventResponse FireEvent(FireEventRequest request);
        /// <summary>
        /// Asynchronous FireEvent with the same Action string as the synchronous method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/FireEvent", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginFireEvent(FireEventRequest request, AsyncCallback callback, object asyncState);
        FireEventResponse EndFireEvent(IAsyncResult result);
        /// <summary>
        /// FlushCache posts its request under the action ending in "/FlushCache".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/FlushCache", ReplyAction = "*"), XmlSerializerFormat]
        FlushCacheResponse FlushCache(FlushCacheRequest request);
        /// <summary>
        /// Begin form of FlushCache; the callback may be null.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/FlushCache", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginFlushCache(FlushCacheRequest request, AsyncCallback callback, object asyncState);
        FlushCacheResponse EndFlushCache(IAsyncResult result);
        /// <summary>
        /// Sends GenerateModelRequest with the action ReportServerNamespace.Uri + "/GenerateModel".
        /// RegenerateModel further down is a separate operation.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GenerateModel", ReplyAction = "*"), XmlSerializerFormat]
        GenerateModelResponse GenerateModel(GenerateModelRequest request);
        /// <summary>
        /// Asynchronous GenerateModel, matched to its End method by the shared operation name.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GenerateModel", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGenerateModel(GenerateModelRequest request, AsyncCallback callback, object asyncState);
        GenerateModelResponse EndGenerateModel(IAsyncResult result);
        /// <summary>
        /// GetCacheOptions is sent under the action ending in "/GetCacheOptions". SetCacheOptions
        /// uses its own action and message types.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetCacheOptions", ReplyAction = "*"), XmlSerializerFormat]
        GetCacheOptionsResponse GetCacheOptions(GetCacheOptionsRequest request);
        /// <summary>
        /// Begin form of GetCacheOptions; the response is collected in EndGetCacheOptions.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetCacheOptions", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetCacheOptions(GetCacheOptionsRequest request, AsyncCallback callback, object asyncState);
        GetCacheOptionsResponse EndGetCacheOptions(IAsyncResult result);
        /// <summary>
        /// The action is the namespace URI plus "/GetCacheRefreshPlanProperties", and the reply
        /// becomes GetCacheRefreshPlanPropertiesResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetCacheRefreshPlanProperties", ReplyAction = "*"), XmlSerializerFormat]
        GetCacheRefreshPlanPropertiesResponse GetCacheRefreshPlanProperties(GetCacheRefreshPlanPropertiesRequest request);
        /// <summary>
        /// Must keep the same Action as GetCacheRefreshPlanProperties above.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetCacheRefreshPlanProperties", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetCacheRefreshPlanProperties(GetCacheRefreshPlanPropertiesRequest request, AsyncCallback callback, object asyncState);
        GetCacheRefreshPlanPropertiesResponse EndGetCacheRefreshPlanProperties(IAsyncResult result);
        /// <summary>
        /// GetDataDrivenSubscriptionProperties posts under ReportServerNamespace.Uri +
        /// "/GetDataDrivenSubscriptionProperties".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetDataDrivenSubscriptionProperties", ReplyAction = "*"), XmlSerializerFormat]
        GetDataDrivenSubscriptionPropertiesResponse GetDataDrivenSubscriptionProperties(GetDataDrivenSubscriptionPropertiesRequest request);
        /// <summary>
        /// Asynchronous form; asyncState passes through to the callback unchanged.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetDataDrivenSubscriptionProperties", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetDataDrivenSubscriptionProperties(GetDataDrivenSubscriptionPropertiesRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Returns GetDataDrivenSubscriptionPropertiesResponse, the same type the synchronous call
        /// returns.
        /// </summary>
        GetDataDrivenSubscriptionPropertiesResponse EndGetDataDrivenSubscriptionProperties(IAsyncResult result);
        /// <summary>
        /// Sends GetDataSourceContentsRequest with the action ending in "/GetDataSourceContents".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetDataSourceContents", ReplyAction = "*"), XmlSerializerFormat]
        GetDataSourceContentsResponse GetDataSourceContents(GetDataSourceContentsRequest request);
        /// <summary>
        /// Begin form of GetDataSourceContents, paired with EndGetDataSourceContents by name.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetDataSourceContents", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetDataSourceContents(GetDataSourceContentsRequest request, AsyncCallback callback, object asyncState);
        GetDataSourceContentsResponse EndGetDataSourceContents(IAsyncResult result);
        /// <summary>
        /// GetExecutionOptions is sent under ReportServerNamespace.Uri + "/GetExecutionOptions",
        /// and the reply is read into GetExecutionOptionsResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetExecutionOptions", ReplyAction = "*"), XmlSerializerFormat]
        GetExecutionOptionsResponse GetExecutionOptions(GetExecutionOptionsRequest request);
        /// <summary>
        /// Asynchronous GetExecutionOptions; any fault appears only when End is called.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetExecutionOptions", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetExecutionOptions(GetExecutionOptionsRequest request, AsyncCallback callback, object asyncState);
        GetExecutionOptionsResponse EndGetExecutionOptions(IAsyncResult result);
        /// <summary>
        /// The action ends in "/GetExtensionSettings". ValidateExtensionSettings near the end of
        /// the contract is a different operation.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetExtensionSettings", ReplyAction = "*"), XmlSerializerFormat]
        GetExtensionSettingsResponse GetExtensionSettings(GetExtensionSettingsRequest request);
        /// <summary>
        /// Begin form of GetExtensionSettings with the same Action as the synchronous method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetExtensionSettings", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetExtensionSettings(GetExtensionSettingsRequest request, AsyncCallback callback, object asyncState);
        GetExtensionSettingsResponse EndGetExtensionSettings(IAsyncResult result);
        /// <summary>
        /// GetItemDataSourcePrompts posts under the namespace URI plus "/GetItemDataSourcePrompts".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetItemDataSourcePrompts", ReplyAction = "*"), XmlSerializerFormat]
        GetItemDataSourcePromptsResponse GetItemDataSourcePrompts(GetItemDataSourcePromptsRequest request);
        /// <summary>
        /// Asynchronous GetItemDataSourcePrompts; the callback may run on a thread other than the
        /// caller's.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetItemDataSourcePrompts", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetItemDataSourcePrompts(GetItemDataSourcePromptsRequest request, AsyncCallback callback, object asyncState);
        GetItemDataSourcePromptsResponse EndGetItemDataSourcePrompts(IAsyncResult result);
        /// <summary>
        /// Sends GetItemDataSourcesRequest with the action ReportServerNamespace.Uri +
        /// "/GetItemDataSources". GetItemDataSourcePrompts above has its own action.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetItemDataSources", ReplyAction = "*"), XmlSerializerFormat]
        GetItemDataSourcesResponse GetItemDataSources(GetItemDataSourcesRequest request);
        /// <summary>
        /// Begin form of GetItemDataSources, paired with EndGetItemDataSources.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetItemDataSources", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetItemDataSources(GetItemDataSourcesRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Waits for GetItemDataSources if the call is still running, then returns its response.
        /// </summary>
        GetItemDataSourcesResponse EndGetItemDataSources(IAsyncResult result);
        /// <summary>
        /// GetItemDefinition is sent under the action ending in "/GetItemDefinition", and the
        /// result is read into GetItemDefinitionResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetItemDefinition", ReplyAction = "*"), XmlSerializerFormat]
        GetItemDefinitionResponse GetItemDefinition(GetItemDefinitionRequest request);
        /// <summary>
        /// Asynchronous GetItemDefinition; its Action matches the synchronous attribute exactly.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetItemDefinition", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetItemDefinition(GetItemDefinitionRequest request, AsyncCallback callback, object asyncState);
        GetItemDefinitionResponse EndGetItemDefinition(IAsyncResult result);
        /// <summary>
        /// The action is ReportServerNamespace.Uri + "/GetItemHistoryLimit".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetItemHistoryLimit", ReplyAction = "*"), XmlSerializerFormat]
        GetItemHistoryLimitResponse GetItemHistoryLimit(GetItemHistoryLimitRequest request);
        /// <summary>
        /// Begin form of GetItemHistoryLimit; it returns an IAsyncResult to be passed to
        /// EndGetItemHistoryLimit.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetItemHistoryLimit", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetItemHistoryLimit(GetItemHistoryLimitRequest request, AsyncCallback callback, object asyncState);
        GetItemHistoryLimitResponse EndGetItemHistoryLimit(IAsyncResult result);
        /// <summary>
        /// GetItemHistoryOptions posts under the action ending in "/GetItemHistoryOptions", which
        /// differs from GetItemHistoryLimit's only in the suffix.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetItemHistoryOptions", ReplyAction = "*"), XmlSerializerFormat]
        GetItemHistoryOptionsResponse GetItemHistoryOptions(GetItemHistoryOptionsRequest request);
        /// <summary>
        /// Asynchronous GetItemHistoryOptions, matched by name to its End method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetItemHistoryOptions", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetItemHistoryOptions(GetItemHistoryOptionsRequest request, AsyncCallback callback, object asyncState);
        GetItemHistoryOptionsResponse EndGetItemHistoryOptions(IAsyncResult result);
        /// <summary>
        /// Sends GetItemLinkRequest with the action ReportServerNamespace.Uri + "/GetItemLink";
        /// SetItemLink is a separate operation.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetItemLink", ReplyAction = "*"), XmlSerializerFormat]
        GetItemLinkResponse GetItemLink(GetItemLinkRequest request);
        /// <summary>
        /// Begin form of GetItemLink; asyncState is returned unchanged.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetItemLink", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetItemLink(GetItemLinkRequest request, AsyncCallback callback, object asyncState);
        GetItemLinkResponse EndGetItemLink(IAsyncResult result);
        /// <summary>
        /// GetItemParameters is sent under the namespace URI plus "/GetItemParameters" and returns
        /// GetItemParametersResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetItemParameters", ReplyAction = "*"), XmlSerializerFormat]
        GetItemParametersResponse GetItemParameters(GetItemParametersRequest request);
        /// <summary>
        /// Asynchronous GetItemParameters with the same Action as the synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetItemParameters", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetItemParameters(GetItemParametersRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Returns GetItemParametersResponse, or raises the fault from the call started by
        /// BeginGetItemParameters.
        /// </summary>
        GetItemParametersResponse EndGetItemParameters(IAsyncResult result);
        /// <summary>
        /// The action ends in "/GetItemReferences", and the reply is read into
        /// GetItemReferencesResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetItemReferences", ReplyAction = "*"), XmlSerializerFormat]
        GetItemReferencesResponse GetItemReferences(GetItemReferencesRequest request);
        /// <summary>
        /// Begin form of GetItemReferences, paired with EndGetItemReferences.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetItemReferences", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetItemReferences(GetItemReferencesRequest request, AsyncCallback callback, object asyncState);
        GetItemReferencesResponse EndGetItemReferences(IAsyncResult result);
        /// <summary>
        /// GetItemType posts under ReportServerNamespace.Uri + "/GetItemType". ListItemTypes is a
        /// distinct operation.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetItemType", ReplyAction = "*"), XmlSerializerFormat]
        GetItemTypeResponse GetItemType(GetItemTypeRequest request);
        /// <summary>
        /// Asynchronous GetItemType; the result is collected in EndGetItemType.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetItemType", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetItemType(GetItemTypeRequest request, AsyncCallback callback, object asyncState);
        GetItemTypeResponse EndGetItemType(IAsyncResult result);
        /// <summary>
        /// Sends GetModelItemPermissionsRequest with the action ending in
        /// "/GetModelItemPermissions". GetPermissions below uses its own action.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetModelItemPermissions", ReplyAction = "*"), XmlSerializerFormat]
        GetModelItemPermissionsResponse GetModelItemPermissions(GetModelItemPermissionsRequest request);
        /// <summary>
        /// Begin form of GetModelItemPermissions, which must keep the same Action string as the
        /// synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetModelItemPermissions", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetModelItemPermissions(GetModelItemPermissionsRequest request, AsyncCallback callback, object asyncState);
        GetModelItemPermissionsResponse EndGetModelItemPermissions(IAsyncResult result);
        /// <summary>
        /// GetModelItemPolicies is sent under the namespace URI plus "/GetModelItemPolicies".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetModelItemPolicies", ReplyAction = "*"), XmlSerializerFormat]
        GetModelItemPoliciesResponse GetModelItemPolicies(GetModelItemPoliciesRequest request);
        /// <summary>
        /// Asynchronous GetModelItemPolicies; the callback may be null.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetModelItemPolicies", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetModelItemPolicies(GetModelItemPoliciesRequest request, AsyncCallback callback, object asyncState);
        GetModelItemPoliciesResponse EndGetModelItemPolicies(IAsyncResult result);
        /// <summary>
        /// The action is ReportServerNamespace.Uri + "/GetPermissions", and the reply becomes
        /// GetPermissionsResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetPermissions", ReplyAction = "*"), XmlSerializerFormat]
        GetPermissionsResponse GetPermissions(GetPermissionsRequest request);
        /// <summary>
        /// Begin form of GetPermissions; a fault surfaces from EndGetPermissions.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetPermissions", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetPermissions(GetPermissionsRequest request, AsyncCallback callback, object asyncState);
        GetPermissionsResponse EndGetPermissions(IAsyncResult result);
        /// <summary>
        /// GetPolicies posts under the action ending in "/GetPolicies". GetSystemPolicies and
        /// GetModelItemPolicies each have their own action.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetPolicies", ReplyAction = "*"), XmlSerializerFormat]
        GetPoliciesResponse GetPolicies(GetPoliciesRequest request);
        /// <summary>
        /// Asynchronous GetPolicies, paired by name with EndGetPolicies.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetPolicies", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetPolicies(GetPoliciesRequest request, AsyncCallback callback, object asyncState);
        GetPoliciesResponse EndGetPolicies(IAsyncResult result);
        /// <summary>
        /// Sends GetPropertiesRequest with the action ReportServerNamespace.Uri + "/GetProperties",
        /// and reads the reply into GetPropertiesResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetProperties", ReplyAction = "*"), XmlSerializerFormat]
        GetPropertiesResponse GetProperties(GetPropertiesRequest request);
        /// <summary>
        /// Begin form of GetProperties with the same Action as the synchronous method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetProperties", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetProperties(GetPropertiesRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Returns GetPropertiesResponse; call it once for each BeginGetProperties.
        /// </summary>
        GetPropertiesResponse EndGetProperties(IAsyncResult result);
        /// <summary>
        /// GetReportServerConfigInfo is sent under the namespace URI plus
        /// "/GetReportServerConfigInfo".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetReportServerConfigInfo", ReplyAction = "*"), XmlSerializerFormat]
        GetReportServerConfigInfoResponse GetReportServerConfigInfo(GetReportServerConfigInfoRequest request);
        /// <summary>
        /// Asynchronous GetReportServerConfigInfo; asyncState comes back through the IAsyncResult.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetReportServerConfigInfo", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetReportServerConfigInfo(GetReportServerConfigInfoRequest request, AsyncCallback callback, object asyncState);
        GetReportServerConfigInfoResponse EndGetReportServerConfigInfo(IAsyncResult result);
        /// <summary>
        /// The action ends in "/GetRoleProperties"; SetRoleProperties has its own action.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetRoleProperties", ReplyAction = "*"), XmlSerializerFormat]
        GetRolePropertiesResponse GetRoleProperties(GetRolePropertiesRequest request);
        /// <summary>
        /// Begin form of GetRoleProperties, matched to its End method by the operation name.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetRoleProperties", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetRoleProperties(GetRolePropertiesRequest request, AsyncCallback callback, object asyncState);
        GetRolePropertiesResponse EndGetRoleProperties(IAsyncResult result);
        /// <summary>
        /// GetScheduleProperties posts under ReportServerNamespace.Uri + "/GetScheduleProperties".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetScheduleProperties", ReplyAction = "*"), XmlSerializerFormat]
        GetSchedulePropertiesResponse GetScheduleProperties(GetSchedulePropertiesRequest request);
        /// <summary>
        /// Asynchronous GetScheduleProperties, sharing its Action with the synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetScheduleProperties", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetScheduleProperties(GetSchedulePropertiesRequest request, AsyncCallback callback, object asyncState);
        GetSchedulePropertiesResponse EndGetScheduleProperties(IAsyncResult result);
        /// <summary>
        /// Sends GetSubscriptionPropertiesRequest with the action ending in
        /// "/GetSubscriptionProperties". GetDataDrivenSubscriptionProperties is a separate
        /// operation.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetSubscriptionProperties", ReplyAction = "*"), XmlSerializerFormat]
        GetSubscriptionPropertiesResponse GetSubscriptionProperties(GetSubscriptionPropertiesRequest request);
        /// <summary>
        /// Begin form of GetSubscriptionProperties; the response comes from
        /// EndGetSubscriptionProperties.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetSubscriptionProperties", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetSubscriptionProperties(GetSubscriptionPropertiesRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Waits if necessary, then returns GetSubscriptionPropertiesResponse or raises its fault.
        /// </summary>
        GetSubscriptionPropertiesResponse EndGetSubscriptionProperties(IAsyncResult result);
        /// <summary>
        /// GetSystemPermissions is sent under the namespace URI plus "/GetSystemPermissions".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetSystemPermissions", ReplyAction = "*"), XmlSerializerFormat]
        GetSystemPermissionsResponse GetSystemPermissions(GetSystemPermissionsRequest request);
        /// <summary>
        /// Asynchronous GetSystemPermissions; the callback runs after the reply arrives.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetSystemPermissions", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetSystemPermissions(GetSystemPermissionsRequest request, AsyncCallback callback, object asyncState);
        GetSystemPermissionsResponse EndGetSystemPermissions(IAsyncResult result);
        /// <summary>
        /// The action is ReportServerNamespace.Uri + "/GetSystemPolicies", and the reply becomes
        /// GetSystemPoliciesResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetSystemPolicies", ReplyAction = "*"), XmlSerializerFormat]
        GetSystemPoliciesResponse GetSystemPolicies(GetSystemPoliciesRequest request);
        /// <summary>
        /// Begin form of GetSystemPolicies with the same Action string as the synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetSystemPolicies", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetSystemPolicies(GetSystemPoliciesRequest request, AsyncCallback callback, object asyncState);
        GetSystemPoliciesResponse EndGetSystemPolicies(IAsyncResult result);
        /// <summary>
        /// GetSystemProperties posts under the action ending in "/GetSystemProperties";
        /// SetSystemProperties has its own action.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetSystemProperties", ReplyAction = "*"), XmlSerializerFormat]
        GetSystemPropertiesResponse GetSystemProperties(GetSystemPropertiesRequest request);
        /// <summary>
        /// Asynchronous GetSystemProperties, paired with EndGetSystemProperties.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetSystemProperties", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetSystemProperties(GetSystemPropertiesRequest request, AsyncCallback callback, object asyncState);
        GetSystemPropertiesResponse EndGetSystemProperties(IAsyncResult result);
        /// <summary>
        /// Sends GetUserModelRequest with the action ReportServerNamespace.Uri + "/GetUserModel".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/GetUserModel", ReplyAction = "*"), XmlSerializerFormat]
        GetUserModelResponse GetUserModel(GetUserModelRequest request);
        /// <summary>
        /// Begin form of GetUserModel; it returns before the reply is read.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/GetUserModel", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginGetUserModel(GetUserModelRequest request, AsyncCallback callback, object asyncState);
        GetUserModelResponse EndGetUserModel(IAsyncResult result);
        /// <summary>
        /// InheritModelItemParentSecurity is sent under the namespace URI plus
        /// "/InheritModelItemParentSecurity", which is a different action from
        /// InheritParentSecurity.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/InheritModelItemParentSecurity", ReplyAction = "*"), XmlSerializerFormat]
        InheritModelItemParentSecurityResponse InheritModelItemParentSecurity(InheritModelItemParentSecurityRequest request);
        /// <summary>
        /// Asynchronous InheritModelItemParentSecurity, whose Action must match the synchronous
        /// attribute.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/InheritModelItemParentSecurity", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginInheritModelItemParentSecurity(InheritModelItemParentSecurityRequest request, AsyncCallback callback, object asyncState);
        InheritModelItemParentSecurityResponse EndInheritModelItemParentSecurity(IAsyncResult result);
        /// <summary>
        /// The action ends in "/InheritParentSecurity", and the reply is read into
        /// InheritParentSecurityResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/InheritParentSecurity", ReplyAction = "*"), XmlSerializerFormat]
        InheritParentSecurityResponse InheritParentSecurity(InheritParentSecurityRequest request);
        /// <summary>
        /// Begin form of InheritParentSecurity, paired by name with EndInheritParentSecurity.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/InheritParentSecurity", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginInheritParentSecurity(InheritParentSecurityRequest request, AsyncCallback callback, object asyncState);
        InheritParentSecurityResponse EndInheritParentSecurity(IAsyncResult result);
        /// <summary>
        /// IsSSLRequired posts under ReportServerNamespace.Uri + "/IsSSLRequired". The "SSL" casing
        /// is part of both the method name and the action text.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/IsSSLRequired", ReplyAction = "*"), XmlSerializerFormat]
        IsSSLRequiredResponse IsSSLRequired(IsSSLRequiredRequest request);
        /// <summary>
        /// Asynchronous IsSSLRequired; the answer is only available from EndIsSSLRequired.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/IsSSLRequired", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginIsSSLRequired(IsSSLRequiredRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Returns IsSSLRequiredResponse, the same type the synchronous call returns.
        /// </summary>
        IsSSLRequiredResponse EndIsSSLRequired(IAsyncResult result);
        /// <summary>
        /// Sends ListCacheRefreshPlansRequest with the action ending in "/ListCacheRefreshPlans".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListCacheRefreshPlans", ReplyAction = "*"), XmlSerializerFormat]
        ListCacheRefreshPlansResponse ListCacheRefreshPlans(ListCacheRefreshPlansRequest request);
        /// <summary>
        /// Begin form of ListCacheRefreshPlans with the same Action as the synchronous method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListCacheRefreshPlans", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListCacheRefreshPlans(ListCacheRefreshPlansRequest request, AsyncCallback callback, object asyncState);
        ListCacheRefreshPlansResponse EndListCacheRefreshPlans(IAsyncResult result);
        /// <summary>
        /// ListChildren is sent under the namespace URI plus "/ListChildren", and the reply becomes
        /// ListChildrenResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListChildren", ReplyAction = "*"), XmlSerializerFormat]
        ListChildrenResponse ListChildren(ListChildrenRequest request);
        /// <summary>
        /// Asynchronous ListChildren; asyncState is passed through unchanged.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListChildren", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListChildren(ListChildrenRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Completes ListChildren and returns its response, or raises the fault the call produced.
        /// </summary>
        ListChildrenResponse EndListChildren(IAsyncResult result);
        /// <summary>
        /// The action is ReportServerNamespace.Uri + "/ListDatabaseCredentialRetrievalOptions".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListDatabaseCredentialRetrievalOptions", ReplyAction = "*"), XmlSerializerFormat]
        ListDatabaseCredentialRetrievalOptionsResponse ListDatabaseCredentialRetrievalOptions(ListDatabaseCredentialRetrievalOptionsRequest request);
        /// <summary>
        /// Begin form of ListDatabaseCredentialRetrievalOptions, matched by operation name to its
        /// End method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListDatabaseCredentialRetrievalOptions", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListDatabaseCredentialRetrievalOptions(ListDatabaseCredentialRetrievalOptionsRequest request, AsyncCallback callback, object asyncState);
        ListDatabaseCredentialRetrievalOptionsResponse EndListDatabaseCredentialRetrievalOptions(IAsyncResult result);
        /// <summary>
        /// ListDependentItems posts under the action ending in "/ListDependentItems".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListDependentItems", ReplyAction = "*"), XmlSerializerFormat]
        ListDependentItemsResponse ListDependentItems(ListDependentItemsRequest request);
        /// <summary>
        /// Asynchronous ListDependentItems with the same Action as the synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListDependentItems", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListDependentItems(ListDependentItemsRequest request, AsyncCallback callback, object asyncState);
        ListDependentItemsResponse EndListDependentItems(IAsyncResult result);
        /// <summary>
        /// Sends ListEventsRequest with the action ReportServerNamespace.Uri + "/ListEvents".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListEvents", ReplyAction = "*"), XmlSerializerFormat]
        ListEventsResponse ListEvents(ListEventsRequest request);
        /// <summary>
        /// Begin form of ListEvents; the callback may be null.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListEvents", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListEvents(ListEventsRequest request, AsyncCallback callback, object asyncState);
        ListEventsResponse EndListEvents(IAsyncResult result);
        /// <summary>
        /// ListExecutionSettings is sent under the namespace URI plus "/ListExecutionSettings".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListExecutionSettings", ReplyAction = "*"), XmlSerializerFormat]
        ListExecutionSettingsResponse ListExecutionSettings(ListExecutionSettingsRequest request);
        /// <summary>
        /// Asynchronous ListExecutionSettings, paired with EndListExecutionSettings.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListExecutionSettings", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListExecutionSettings(ListExecutionSettingsRequest request, AsyncCallback callback, object asyncState);
        ListExecutionSettingsResponse EndListExecutionSettings(IAsyncResult result);
        /// <summary>
        /// The action ends in "/ListExtensionTypes"; ListExtensions below differs only in that
        /// suffix.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListExtensionTypes", ReplyAction = "*"), XmlSerializerFormat]
        ListExtensionTypesResponse ListExtensionTypes(ListExtensionTypesRequest request);
        /// <summary>
        /// Begin form of ListExtensionTypes, which shares its Action with the synchronous method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListExtensionTypes", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListExtensionTypes(ListExtensionTypesRequest request, AsyncCallback callback, object asyncState);
        ListExtensionTypesResponse EndListExtensionTypes(IAsyncResult result);
        /// <summary>
        /// ListExtensions posts under ReportServerNamespace.Uri + "/ListExtensions" and returns
        /// ListExtensionsResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListExtensions", ReplyAction = "*"), XmlSerializerFormat]
        ListExtensionsResponse ListExtensions(ListExtensionsRequest request);
        /// <summary>
        /// Asynchronous ListExtensions; a fault is raised from EndListExtensions.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListExtensions", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListExtensions(ListExtensionsRequest request, AsyncCallback callback, object asyncState);
        ListExtensionsResponse EndListExtensions(IAsyncResult result);
        /// <summary>
        /// Sends ListItemHistoryRequest with the action ending in "/ListItemHistory".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListItemHistory", ReplyAction = "*"), XmlSerializerFormat]
        ListItemHistoryResponse ListItemHistory(ListItemHistoryRequest request);
        /// <summary>
        /// Begin form of ListItemHistory, matched by name to EndListItemHistory.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListItemHistory", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListItemHistory(ListItemHistoryRequest request, AsyncCallback callback, object asyncState);
        ListItemHistoryResponse EndListItemHistory(IAsyncResult result);
        /// <summary>
        /// ListItemTypes is sent under the namespace URI plus "/ListItemTypes".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListItemTypes", ReplyAction = "*"), XmlSerializerFormat]
        ListItemTypesResponse ListItemTypes(ListItemTypesRequest request);
        /// <summary>
        /// Asynchronous ListItemTypes with the same Action string as the synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListItemTypes", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListItemTypes(ListItemTypesRequest request, AsyncCallback callback, object asyncState);
        ListItemTypesResponse EndListItemTypes(IAsyncResult result);
        /// <summary>
        /// The action is ReportServerNamespace.Uri + "/ListJobActions". Together with
        /// ListJobStates, ListJobTypes and ListJobs, these are four separate operations, each with
        /// its own action.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListJobActions", ReplyAction = "*"), XmlSerializerFormat]
        ListJobActionsResponse ListJobActions(ListJobActionsRequest request);
        /// <summary>
        /// Begin form of ListJobActions; the response comes from EndListJobActions.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListJobActions", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListJobActions(ListJobActionsRequest request, AsyncCallback callback, object asyncState);
        ListJobActionsResponse EndListJobActions(IAsyncResult result);
        /// <summary>
        /// ListJobStates posts under the action ending in "/ListJobStates".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListJobStates", ReplyAction = "*"), XmlSerializerFormat]
        ListJobStatesResponse ListJobStates(ListJobStatesRequest request);
        /// <summary>
        /// Asynchronous ListJobStates, paired by operation name with its End method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListJobStates", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListJobStates(ListJobStatesRequest request, AsyncCallback callback, object asyncState);
        ListJobStatesResponse EndListJobStates(IAsyncResult result);
        /// <summary>
        /// Sends ListJobTypesRequest with the action ReportServerNamespace.Uri + "/ListJobTypes".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListJobTypes", ReplyAction = "*"), XmlSerializerFormat]
        ListJobTypesResponse ListJobTypes(ListJobTypesRequest request);
        /// <summary>
        /// Begin form of ListJobTypes with the same Action as the synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListJobTypes", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListJobTypes(ListJobTypesRequest request, AsyncCallback callback, object asyncState);
        ListJobTypesResponse EndListJobTypes(IAsyncResult result);
        /// <summary>
        /// ListJobs is sent under the namespace URI plus "/ListJobs", and the reply becomes
        /// ListJobsResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListJobs", ReplyAction = "*"), XmlSerializerFormat]
        ListJobsResponse ListJobs(ListJobsRequest request);
        /// <summary>
        /// Asynchronous ListJobs; asyncState comes back through the IAsyncResult.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListJobs", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListJobs(ListJobsRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Returns ListJobsResponse for the call that BeginListJobs started.
        /// </summary>
        ListJobsResponse EndListJobs(IAsyncResult result);
        /// <summary>
        /// The action ends in "/ListModelDrillthroughReports"; SetModelDrillthroughReports has its
        /// own action.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListModelDrillthroughReports", ReplyAction = "*"), XmlSerializerFormat]
        ListModelDrillthroughReportsResponse ListModelDrillthroughReports(ListModelDrillthroughReportsRequest request);
        /// <summary>
        /// Begin form of ListModelDrillthroughReports, which must keep the same Action as the
        /// synchronous method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListModelDrillthroughReports", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListModelDrillthroughReports(ListModelDrillthroughReportsRequest request, AsyncCallback callback, object asyncState);
        ListModelDrillthroughReportsResponse EndListModelDrillthroughReports(IAsyncResult result);
        /// <summary>
        /// ListModelItemChildren posts under ReportServerNamespace.Uri + "/ListModelItemChildren".
        /// ListChildren above is a separate operation.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListModelItemChildren", ReplyAction = "*"), XmlSerializerFormat]
        ListModelItemChildrenResponse ListModelItemChildren(ListModelItemChildrenRequest request);
        /// <summary>
        /// Asynchronous ListModelItemChildren, paired with EndListModelItemChildren.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListModelItemChildren", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListModelItemChildren(ListModelItemChildrenRequest request, AsyncCallback callback, object asyncState);
        ListModelItemChildrenResponse EndListModelItemChildren(IAsyncResult result);
        /// <summary>
        /// Sends ListModelItemTypesRequest with the action ending in "/ListModelItemTypes".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListModelItemTypes", ReplyAction = "*"), XmlSerializerFormat]
        ListModelItemTypesResponse ListModelItemTypes(ListModelItemTypesRequest request);
        /// <summary>
        /// Begin form of ListModelItemTypes; the callback may run on another thread.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListModelItemTypes", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListModelItemTypes(ListModelItemTypesRequest request, AsyncCallback callback, object asyncState);
        ListModelItemTypesResponse EndListModelItemTypes(IAsyncResult result);
        /// <summary>
        /// ListModelPerspectives is sent under the namespace URI plus "/ListModelPerspectives".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListModelPerspectives", ReplyAction = "*"), XmlSerializerFormat]
        ListModelPerspectivesResponse ListModelPerspectives(ListModelPerspectivesRequest request);
        /// <summary>
        /// Asynchronous ListModelPerspectives with the same Action string as the synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListModelPerspectives", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListModelPerspectives(ListModelPerspectivesRequest request, AsyncCallback callback, object asyncState);
        ListModelPerspectivesResponse EndListModelPerspectives(IAsyncResult result);
        /// <summary>
        /// The action is ReportServerNamespace.Uri + "/ListMySubscriptions", distinct from the
        /// ListSubscriptions action further down.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListMySubscriptions", ReplyAction = "*"), XmlSerializerFormat]
        ListMySubscriptionsResponse ListMySubscriptions(ListMySubscriptionsRequest request);
        /// <summary>
        /// Begin form of ListMySubscriptions, matched by name to its End method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListMySubscriptions", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListMySubscriptions(ListMySubscriptionsRequest request, AsyncCallback callback, object asyncState);
        ListMySubscriptionsResponse EndListMySubscriptions(IAsyncResult result);
        /// <summary>
        /// ListParameterStates posts under the action ending in "/ListParameterStates".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListParameterStates", ReplyAction = "*"), XmlSerializerFormat]
        ListParameterStatesResponse ListParameterStates(ListParameterStatesRequest request);
        /// <summary>
        /// Asynchronous ListParameterStates; a fault surfaces from EndListParameterStates.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListParameterStates", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListParameterStates(ListParameterStatesRequest request, AsyncCallback callback, object asyncState);
        ListParameterStatesResponse EndListParameterStates(IAsyncResult result);
        /// <summary>
        /// Sends ListParameterTypesRequest with the action ReportServerNamespace.Uri +
        /// "/ListParameterTypes".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListParameterTypes", ReplyAction = "*"), XmlSerializerFormat]
        ListParameterTypesResponse ListParameterTypes(ListParameterTypesRequest request);
        /// <summary>
        /// Begin form of ListParameterTypes with the same Action as the synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListParameterTypes", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListParameterTypes(ListParameterTypesRequest request, AsyncCallback callback, object asyncState);
        ListParameterTypesResponse EndListParameterTypes(IAsyncResult result);
        /// <summary>
        /// ListParents is sent under the namespace URI plus "/ListParents", and the reply becomes
        /// ListParentsResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListParents", ReplyAction = "*"), XmlSerializerFormat]
        ListParentsResponse ListParents(ListParentsRequest request);
        /// <summary>
        /// Asynchronous ListParents; the callback may be null.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListParents", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListParents(ListParentsRequest request, AsyncCallback callback, object asyncState);
        ListParentsResponse EndListParents(IAsyncResult result);
        /// <summary>
        /// The action ends in "/ListRoles".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListRoles", ReplyAction = "*"), XmlSerializerFormat]
        ListRolesResponse ListRoles(ListRolesRequest request);
        /// <summary>
        /// Begin form of ListRoles, paired by operation name with EndListRoles.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListRoles", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListRoles(ListRolesRequest request, AsyncCallback callback, object asyncState);
        ListRolesResponse EndListRoles(IAsyncResult result);
        /// <summary>
        /// ListScheduleStates posts under ReportServerNamespace.Uri + "/ListScheduleStates". Its
        /// name is close to ListScheduledItems below, but each uses its own action and message
        /// types.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListScheduleStates", ReplyAction = "*"), XmlSerializerFormat]
        ListScheduleStatesResponse ListScheduleStates(ListScheduleStatesRequest request);
        /// <summary>
        /// Asynchronous ListScheduleStates with the same Action string as the synchronous method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListScheduleStates", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListScheduleStates(ListScheduleStatesRequest request, AsyncCallback callback, object asyncState);
        ListScheduleStatesResponse EndListScheduleStates(IAsyncResult result);
        /// <summary>
        /// Sends ListScheduledItemsRequest with the action ending in "/ListScheduledItems", spelled
        /// with "Scheduled" and not "Schedule".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListScheduledItems", ReplyAction = "*"), XmlSerializerFormat]
        ListScheduledItemsResponse ListScheduledItems(ListScheduledItemsRequest request);
        /// <summary>
        /// Begin form of ListScheduledItems; the response comes from EndListScheduledItems.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListScheduledItems", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListScheduledItems(ListScheduledItemsRequest request, AsyncCallback callback, object asyncState);
        ListScheduledItemsResponse EndListScheduledItems(IAsyncResult result);
        /// <summary>
        /// ListSchedules is sent under the namespace URI plus "/ListSchedules".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListSchedules", ReplyAction = "*"), XmlSerializerFormat]
        ListSchedulesResponse ListSchedules(ListSchedulesRequest request);
        /// <summary>
        /// Asynchronous ListSchedules, matched by name to its End method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListSchedules", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListSchedules(ListSchedulesRequest request, AsyncCallback callback, object asyncState);
        ListSchedulesResponse EndListSchedules(IAsyncResult result);
        /// <summary>
        /// The action is ReportServerNamespace.Uri + "/ListSecurityScopes".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListSecurityScopes", ReplyAction = "*"), XmlSerializerFormat]
        ListSecurityScopesResponse ListSecurityScopes(ListSecurityScopesRequest request);
        /// <summary>
        /// Begin form of ListSecurityScopes, which must keep the same Action as the synchronous
        /// form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListSecurityScopes", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListSecurityScopes(ListSecurityScopesRequest request, AsyncCallback callback, object asyncState);
        ListSecurityScopesResponse EndListSecurityScopes(IAsyncResult result);
        /// <summary>
        /// ListSubscriptions posts under the action ending in "/ListSubscriptions". The longer
        /// ListSubscriptionsUsingDataSource name below is a separate action.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListSubscriptions", ReplyAction = "*"), XmlSerializerFormat]
        ListSubscriptionsResponse ListSubscriptions(ListSubscriptionsRequest request);
        /// <summary>
        /// Asynchronous ListSubscriptions; asyncState is returned unchanged.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListSubscriptions", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListSubscriptions(ListSubscriptionsRequest request, AsyncCallback callback, object asyncState);
        ListSubscriptionsResponse EndListSubscriptions(IAsyncResult result);
        /// <summary>
        /// Sends ListSubscriptionsUsingDataSourceRequest with the action ReportServerNamespace.Uri
        /// + "/ListSubscriptionsUsingDataSource".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListSubscriptionsUsingDataSource", ReplyAction = "*"), XmlSerializerFormat]
        ListSubscriptionsUsingDataSourceResponse ListSubscriptionsUsingDataSource(ListSubscriptionsUsingDataSourceRequest request);
        /// <summary>
        /// Begin form of ListSubscriptionsUsingDataSource, paired with its End method by operation
        /// name.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListSubscriptionsUsingDataSource", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListSubscriptionsUsingDataSource(ListSubscriptionsUsingDataSourceRequest request, AsyncCallback callback, object asyncState);
        ListSubscriptionsUsingDataSourceResponse EndListSubscriptionsUsingDataSource(IAsyncResult result);
        /// <summary>
        /// ListTasks is sent under the namespace URI plus "/ListTasks", and the reply becomes
        /// ListTasksResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ListTasks", ReplyAction = "*"), XmlSerializerFormat]
        ListTasksResponse ListTasks(ListTasksRequest request);
        /// <summary>
        /// Asynchronous ListTasks with the same Action as the synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ListTasks", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginListTasks(ListTasksRequest request, AsyncCallback callback, object asyncState);
        ListTasksResponse EndListTasks(IAsyncResult result);
        /// <summary>
        /// The action ends in "/Logoff"; LogonUser below is a separate operation.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/Logoff", ReplyAction = "*"), XmlSerializerFormat]
        LogoffResponse Logoff(LogoffRequest request);
        /// <summary>
        /// Begin form of Logoff; the outcome is collected in EndLogoff.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/Logoff", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginLogoff(LogoffRequest request, AsyncCallback callback, object asyncState);
        LogoffResponse EndLogoff(IAsyncResult result);
        /// <summary>
        /// LogonUser posts under ReportServerNamespace.Uri + "/LogonUser" and returns
        /// LogonUserResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/LogonUser", ReplyAction = "*"), XmlSerializerFormat]
        LogonUserResponse LogonUser(LogonUserRequest request);
        /// <summary>
        /// Asynchronous LogonUser; a fault is raised from EndLogonUser and not from this call.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/LogonUser", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginLogonUser(LogonUserRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Returns the same LogonUserResponse type as the synchronous LogonUser.
        /// </summary>
        LogonUserResponse EndLogonUser(IAsyncResult result);
        /// <summary>
        /// Sends MoveItemRequest with the action ending in "/MoveItem".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/MoveItem", ReplyAction = "*"), XmlSerializerFormat]
        MoveItemResponse MoveItem(MoveItemRequest request);
        /// <summary>
        /// Begin form of MoveItem with the same Action string as the synchronous method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/MoveItem", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginMoveItem(MoveItemRequest request, AsyncCallback callback, object asyncState);
        MoveItemResponse EndMoveItem(IAsyncResult result);
        /// <summary>
        /// PauseSchedule is sent under the namespace URI plus "/PauseSchedule"; ResumeSchedule has
        /// its own action.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/PauseSchedule", ReplyAction = "*"), XmlSerializerFormat]
        PauseScheduleResponse PauseSchedule(PauseScheduleRequest request);
        /// <summary>
        /// Asynchronous PauseSchedule, paired by name with EndPauseSchedule.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/PauseSchedule", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginPauseSchedule(PauseScheduleRequest request, AsyncCallback callback, object asyncState);
        PauseScheduleResponse EndPauseSchedule(IAsyncResult result);
        /// <summary>
        /// The action is ReportServerNamespace.Uri + "/PrepareQuery", and the reply is read into
        /// PrepareQueryResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/PrepareQuery", ReplyAction = "*"), XmlSerializerFormat]
        PrepareQueryResponse PrepareQuery(PrepareQueryRequest request);
        /// <summary>
        /// Begin form of PrepareQuery; the callback may be null.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/PrepareQuery", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginPrepareQuery(PrepareQueryRequest request, AsyncCallback callback, object asyncState);
        PrepareQueryResponse EndPrepareQuery(IAsyncResult result);
        /// <summary>
        /// RegenerateModel posts under the action ending in "/RegenerateModel", which is distinct
        /// from GenerateModel's action.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/RegenerateModel", ReplyAction = "*"), XmlSerializerFormat]
        RegenerateModelResponse RegenerateModel(RegenerateModelRequest request);
        /// <summary>
        /// Asynchronous RegenerateModel, which must keep the same Action as the synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/RegenerateModel", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginRegenerateModel(RegenerateModelRequest request, AsyncCallback callback, object asyncState);
        RegenerateModelResponse EndRegenerateModel(IAsyncResult result);
        /// <summary>
        /// Sends RemoveAllModelItemPoliciesRequest with the action ReportServerNamespace.Uri +
        /// "/RemoveAllModelItemPolicies".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/RemoveAllModelItemPolicies", ReplyAction = "*"), XmlSerializerFormat]
        RemoveAllModelItemPoliciesResponse RemoveAllModelItemPolicies(RemoveAllModelItemPoliciesRequest request);
        /// <summary>
        /// Begin form of RemoveAllModelItemPolicies, matched by operation name to its End method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/RemoveAllModelItemPolicies", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginRemoveAllModelItemPolicies(RemoveAllModelItemPoliciesRequest request, AsyncCallback callback, object asyncState);
        RemoveAllModelItemPoliciesResponse EndRemoveAllModelItemPolicies(IAsyncResult result);
        /// <summary>
        /// ResumeSchedule is sent under the namespace URI plus "/ResumeSchedule".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ResumeSchedule", ReplyAction = "*"), XmlSerializerFormat]
        ResumeScheduleResponse ResumeSchedule(ResumeScheduleRequest request);
        /// <summary>
        /// Asynchronous ResumeSchedule; the response comes from EndResumeSchedule.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ResumeSchedule", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginResumeSchedule(ResumeScheduleRequest request, AsyncCallback callback, object asyncState);
        ResumeScheduleResponse EndResumeSchedule(IAsyncResult result);
        /// <summary>
        /// The action ends in "/SetCacheOptions", the counterpart name to GetCacheOptions but a
        /// separate operation.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetCacheOptions", ReplyAction = "*"), XmlSerializerFormat]
        SetCacheOptionsResponse SetCacheOptions(SetCacheOptionsRequest request);
        /// <summary>
        /// Begin form of SetCacheOptions with the same Action as the synchronous method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetCacheOptions", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetCacheOptions(SetCacheOptionsRequest request, AsyncCallback callback, object asyncState);
        SetCacheOptionsResponse EndSetCacheOptions(IAsyncResult result);
        /// <summary>
        /// SetCacheRefreshPlanProperties posts under ReportServerNamespace.Uri +
        /// "/SetCacheRefreshPlanProperties".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetCacheRefreshPlanProperties", ReplyAction = "*"), XmlSerializerFormat]
        SetCacheRefreshPlanPropertiesResponse SetCacheRefreshPlanProperties(SetCacheRefreshPlanPropertiesRequest request);
        /// <summary>
        /// Asynchronous SetCacheRefreshPlanProperties; asyncState comes back through the
        /// IAsyncResult.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetCacheRefreshPlanProperties", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetCacheRefreshPlanProperties(SetCacheRefreshPlanPropertiesRequest request, AsyncCallback callback, object asyncState);
        SetCacheRefreshPlanPropertiesResponse EndSetCacheRefreshPlanProperties(IAsyncResult result);
        /// <summary>
        /// Sends SetDataDrivenSubscriptionPropertiesRequest with the action ending in
        /// "/SetDataDrivenSubscriptionProperties".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetDataDrivenSubscriptionProperties", ReplyAction = "*"), XmlSerializerFormat]
        SetDataDrivenSubscriptionPropertiesResponse SetDataDrivenSubscriptionProperties(SetDataDrivenSubscriptionPropertiesRequest request);
        /// <summary>
        /// Begin form of SetDataDrivenSubscriptionProperties, paired by name with its End method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetDataDrivenSubscriptionProperties", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetDataDrivenSubscriptionProperties(SetDataDrivenSubscriptionPropertiesRequest request, AsyncCallback callback, object asyncState);
        SetDataDrivenSubscriptionPropertiesResponse EndSetDataDrivenSubscriptionProperties(IAsyncResult result);
        /// <summary>
        /// SetDataSourceContents is sent under the namespace URI plus "/SetDataSourceContents".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetDataSourceContents", ReplyAction = "*"), XmlSerializerFormat]
        SetDataSourceContentsResponse SetDataSourceContents(SetDataSourceContentsRequest request);
        /// <summary>
        /// Asynchronous SetDataSourceContents with the same Action string as the synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetDataSourceContents", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetDataSourceContents(SetDataSourceContentsRequest request, AsyncCallback callback, object asyncState);
        SetDataSourceContentsResponse EndSetDataSourceContents(IAsyncResult result);
        /// <summary>
        /// The action is ReportServerNamespace.Uri + "/SetExecutionOptions".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetExecutionOptions", ReplyAction = "*"), XmlSerializerFormat]
        SetExecutionOptionsResponse SetExecutionOptions(SetExecutionOptionsRequest request);
        /// <summary>
        /// Begin form of SetExecutionOptions; a fault surfaces from EndSetExecutionOptions.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetExecutionOptions", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetExecutionOptions(SetExecutionOptionsRequest request, AsyncCallback callback, object asyncState);
        SetExecutionOptionsResponse EndSetExecutionOptions(IAsyncResult result);
        /// <summary>
        /// SetItemDataSources posts under the action ending in "/SetItemDataSources".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetItemDataSources", ReplyAction = "*"), XmlSerializerFormat]
        SetItemDataSourcesResponse SetItemDataSources(SetItemDataSourcesRequest request);
        /// <summary>
        /// Asynchronous SetItemDataSources, matched by operation name to its End method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetItemDataSources", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetItemDataSources(SetItemDataSourcesRequest request, AsyncCallback callback, object asyncState);
        SetItemDataSourcesResponse EndSetItemDataSources(IAsyncResult result);
        /// <summary>
        /// Sends SetItemDefinitionRequest with the action ReportServerNamespace.Uri +
        /// "/SetItemDefinition".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetItemDefinition", ReplyAction = "*"), XmlSerializerFormat]
        SetItemDefinitionResponse SetItemDefinition(SetItemDefinitionRequest request);
        /// <summary>
        /// Begin form of SetItemDefinition, which must keep the same Action as the synchronous
        /// method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetItemDefinition", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetItemDefinition(SetItemDefinitionRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Completes SetItemDefinition; call it once with the IAsyncResult from
        /// BeginSetItemDefinition.
        /// </summary>
        SetItemDefinitionResponse EndSetItemDefinition(IAsyncResult result);
        /// <summary>
        /// SetItemHistoryLimit is sent under the namespace URI plus "/SetItemHistoryLimit".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetItemHistoryLimit", ReplyAction = "*"), XmlSerializerFormat]
        SetItemHistoryLimitResponse SetItemHistoryLimit(SetItemHistoryLimitRequest request);
        /// <summary>
        /// Asynchronous SetItemHistoryLimit; the callback may be null.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetItemHistoryLimit", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetItemHistoryLimit(SetItemHistoryLimitRequest request, AsyncCallback callback, object asyncState);
        SetItemHistoryLimitResponse EndSetItemHistoryLimit(IAsyncResult result);
        /// <summary>
        /// The action ends in "/SetItemHistoryOptions".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetItemHistoryOptions", ReplyAction = "*"), XmlSerializerFormat]
        SetItemHistoryOptionsResponse SetItemHistoryOptions(SetItemHistoryOptionsRequest request);
        /// <summary>
        /// Begin form of SetItemHistoryOptions with the same Action as the synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetItemHistoryOptions", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetItemHistoryOptions(SetItemHistoryOptionsRequest request, AsyncCallback callback, object asyncState);
        SetItemHistoryOptionsResponse EndSetItemHistoryOptions(IAsyncResult result);
        /// <summary>
        /// SetItemLink posts under ReportServerNamespace.Uri + "/SetItemLink".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetItemLink", ReplyAction = "*"), XmlSerializerFormat]
        SetItemLinkResponse SetItemLink(SetItemLinkRequest request);
        /// <summary>
        /// Asynchronous SetItemLink, paired by name with EndSetItemLink.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetItemLink", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetItemLink(SetItemLinkRequest request, AsyncCallback callback, object asyncState);
        SetItemLinkResponse EndSetItemLink(IAsyncResult result);
        /// <summary>
        /// Sends SetItemParametersRequest with the action ending in "/SetItemParameters".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetItemParameters", ReplyAction = "*"), XmlSerializerFormat]
        SetItemParametersResponse SetItemParameters(SetItemParametersRequest request);
        /// <summary>
        /// Begin form of SetItemParameters; the response comes from EndSetItemParameters.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetItemParameters", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetItemParameters(SetItemParametersRequest request, AsyncCallback callback, object asyncState);
        SetItemParametersResponse EndSetItemParameters(IAsyncResult result);
        /// <summary>
        /// SetItemReferences is sent under the namespace URI plus "/SetItemReferences".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetItemReferences", ReplyAction = "*"), XmlSerializerFormat]
        SetItemReferencesResponse SetItemReferences(SetItemReferencesRequest request);
        /// <summary>
        /// Asynchronous SetItemReferences with the same Action string as the synchronous method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetItemReferences", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetItemReferences(SetItemReferencesRequest request, AsyncCallback callback, object asyncState);
        SetItemReferencesResponse EndSetItemReferences(IAsyncResult result);
        /// <summary>
        /// The action is ReportServerNamespace.Uri + "/SetModelDrillthroughReports".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetModelDrillthroughReports", ReplyAction = "*"), XmlSerializerFormat]
        SetModelDrillthroughReportsResponse SetModelDrillthroughReports(SetModelDrillthroughReportsRequest request);
        /// <summary>
        /// Begin form of SetModelDrillthroughReports, matched by operation name to its End method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetModelDrillthroughReports", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetModelDrillthroughReports(SetModelDrillthroughReportsRequest request, AsyncCallback callback, object asyncState);
        SetModelDrillthroughReportsResponse EndSetModelDrillthroughReports(IAsyncResult result);
        /// <summary>
        /// SetModelItemPolicies posts under the action ending in "/SetModelItemPolicies".
        /// SetPolicies and SetSystemPolicies each have their own action.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetModelItemPolicies", ReplyAction = "*"), XmlSerializerFormat]
        SetModelItemPoliciesResponse SetModelItemPolicies(SetModelItemPoliciesRequest request);
        /// <summary>
        /// Asynchronous SetModelItemPolicies; asyncState is passed through unchanged.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetModelItemPolicies", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetModelItemPolicies(SetModelItemPoliciesRequest request, AsyncCallback callback, object asyncState);
        SetModelItemPoliciesResponse EndSetModelItemPolicies(IAsyncResult result);
        /// <summary>
        /// Sends SetPoliciesRequest with the action ReportServerNamespace.Uri + "/SetPolicies".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetPolicies", ReplyAction = "*"), XmlSerializerFormat]
        SetPoliciesResponse SetPolicies(SetPoliciesRequest request);
        /// <summary>
        /// Begin form of SetPolicies, which must keep the same Action as the synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetPolicies", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetPolicies(SetPoliciesRequest request, AsyncCallback callback, object asyncState);
        SetPoliciesResponse EndSetPolicies(IAsyncResult result);
        /// <summary>
        /// SetProperties is sent under the namespace URI plus "/SetProperties", and the reply
        /// becomes SetPropertiesResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetProperties", ReplyAction = "*"), XmlSerializerFormat]
        SetPropertiesResponse SetProperties(SetPropertiesRequest request);
        /// <summary>
        /// Asynchronous SetProperties; a fault is raised from EndSetProperties.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetProperties", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetProperties(SetPropertiesRequest request, AsyncCallback callback, object asyncState);
        SetPropertiesResponse EndSetProperties(IAsyncResult result);
        /// <summary>
        /// The action ends in "/SetRoleProperties".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetRoleProperties", ReplyAction = "*"), XmlSerializerFormat]
        SetRolePropertiesResponse SetRoleProperties(SetRolePropertiesRequest request);
        /// <summary>
        /// Begin form of SetRoleProperties, paired by name with its End method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetRoleProperties", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetRoleProperties(SetRolePropertiesRequest request, AsyncCallback callback, object asyncState);
        SetRolePropertiesResponse EndSetRoleProperties(IAsyncResult result);
        /// <summary>
        /// SetScheduleProperties posts under ReportServerNamespace.Uri + "/SetScheduleProperties".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetScheduleProperties", ReplyAction = "*"), XmlSerializerFormat]
        SetSchedulePropertiesResponse SetScheduleProperties(SetSchedulePropertiesRequest request);
        /// <summary>
        /// Asynchronous SetScheduleProperties with the same Action string as the synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetScheduleProperties", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetScheduleProperties(SetSchedulePropertiesRequest request, AsyncCallback callback, object asyncState);
        SetSchedulePropertiesResponse EndSetScheduleProperties(IAsyncResult result);
        /// <summary>
        /// Sends SetSubscriptionPropertiesRequest with the action ending in
        /// "/SetSubscriptionProperties".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetSubscriptionProperties", ReplyAction = "*"), XmlSerializerFormat]
        SetSubscriptionPropertiesResponse SetSubscriptionProperties(SetSubscriptionPropertiesRequest request);
        /// <summary>
        /// Begin form of SetSubscriptionProperties; the callback may run on another thread.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetSubscriptionProperties", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetSubscriptionProperties(SetSubscriptionPropertiesRequest request, AsyncCallback callback, object asyncState);
        SetSubscriptionPropertiesResponse EndSetSubscriptionProperties(IAsyncResult result);
        /// <summary>
        /// SetSystemPolicies is sent under the namespace URI plus "/SetSystemPolicies".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetSystemPolicies", ReplyAction = "*"), XmlSerializerFormat]
        SetSystemPoliciesResponse SetSystemPolicies(SetSystemPoliciesRequest request);
        /// <summary>
        /// Asynchronous SetSystemPolicies, matched by operation name to EndSetSystemPolicies.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetSystemPolicies", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetSystemPolicies(SetSystemPoliciesRequest request, AsyncCallback callback, object asyncState);
        SetSystemPoliciesResponse EndSetSystemPolicies(IAsyncResult result);
        /// <summary>
        /// The action is ReportServerNamespace.Uri + "/SetSystemProperties".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/SetSystemProperties", ReplyAction = "*"), XmlSerializerFormat]
        SetSystemPropertiesResponse SetSystemProperties(SetSystemPropertiesRequest request);
        /// <summary>
        /// Begin form of SetSystemProperties, which must keep the same Action as the synchronous
        /// method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/SetSystemProperties", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginSetSystemProperties(SetSystemPropertiesRequest request, AsyncCallback callback, object asyncState);
        SetSystemPropertiesResponse EndSetSystemProperties(IAsyncResult result);
        /// <summary>
        /// TestConnectForDataSourceDefinition posts under the action ending in
        /// "/TestConnectForDataSourceDefinition". TestConnectForItemDataSource below is a separate
        /// operation.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/TestConnectForDataSourceDefinition", ReplyAction = "*"), XmlSerializerFormat]
        TestConnectForDataSourceDefinitionResponse TestConnectForDataSourceDefinition(TestConnectForDataSourceDefinitionRequest request);
        /// <summary>
        /// Asynchronous TestConnectForDataSourceDefinition; the response comes from its End method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/TestConnectForDataSourceDefinition", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginTestConnectForDataSourceDefinition(TestConnectForDataSourceDefinitionRequest request, AsyncCallback callback, object asyncState);
        TestConnectForDataSourceDefinitionResponse EndTestConnectForDataSourceDefinition(IAsyncResult result);
        /// <summary>
        /// Sends TestConnectForItemDataSourceRequest with the action ReportServerNamespace.Uri +
        /// "/TestConnectForItemDataSource".
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/TestConnectForItemDataSource", ReplyAction = "*"), XmlSerializerFormat]
        TestConnectForItemDataSourceResponse TestConnectForItemDataSource(TestConnectForItemDataSourceRequest request);
        /// <summary>
        /// Begin form of TestConnectForItemDataSource with the same Action as the synchronous form.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/TestConnectForItemDataSource", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginTestConnectForItemDataSource(TestConnectForItemDataSourceRequest request, AsyncCallback callback, object asyncState);
        TestConnectForItemDataSourceResponse EndTestConnectForItemDataSource(IAsyncResult result);
        /// <summary>
        /// UpdateItemExecutionSnapshot is sent under the namespace URI plus
        /// "/UpdateItemExecutionSnapshot", and the reply becomes
        /// UpdateItemExecutionSnapshotResponse.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/UpdateItemExecutionSnapshot", ReplyAction = "*"), XmlSerializerFormat]
        UpdateItemExecutionSnapshotResponse UpdateItemExecutionSnapshot(UpdateItemExecutionSnapshotRequest request);
        /// <summary>
        /// Asynchronous UpdateItemExecutionSnapshot, paired by name with its End method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/UpdateItemExecutionSnapshot", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginUpdateItemExecutionSnapshot(UpdateItemExecutionSnapshotRequest request, AsyncCallback callback, object asyncState);
        UpdateItemExecutionSnapshotResponse EndUpdateItemExecutionSnapshot(IAsyncResult result);
        /// <summary>
        /// The action ends in "/ValidateExtensionSettings". This is the last operation in the
        /// contract and follows the same sync/Begin/End layout as every operation before it.
        /// </summary>
        [OperationContract(Action = ReportServerNamespace.Uri + "/ValidateExtensionSettings", ReplyAction = "*"), XmlSerializerFormat]
        ValidateExtensionSettingsResponse ValidateExtensionSettings(ValidateExtensionSettingsRequest request);
        /// <summary>
        /// Begin form of ValidateExtensionSettings, which must keep the same Action string as the
        /// synchronous method.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action = ReportServerNamespace.Uri + "/ValidateExtensionSettings", ReplyAction = "*"), XmlSerializerFormat]
        IAsyncResult BeginValidateExtensionSettings(ValidateExtensionSettingsRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Returns ValidateExtensionSettingsResponse, or raises the fault from the call that
        /// BeginValidateExtensionSettings started.
        /// </summary>
        ValidateExtensionSettingsResponse EndValidateExtensionSettings(IAsyncResult result);
    }
}
