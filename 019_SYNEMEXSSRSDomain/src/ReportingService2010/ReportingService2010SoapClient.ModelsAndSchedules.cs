namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    using System;
    
    public partial class ReportingService2010SoapClient : System.ServiceModel.ClientBase<ReportingService2010Soap>, ReportingService2010Soap {
        
        /// <summary>
        /// Starts ListModelItemChildren without blocking and returns at once; the outcome arrives
        /// later through the cached completion delegate. The four arguments are boxed into an
        /// object array in a fixed order, with Recursive boxed as a bool, and
        /// OnBeginListModelItemChildren must read them back at the same positions. userState comes
        /// back unchanged as the completed event's UserState, so a caller can tell apart several
        /// overlapping calls on one client.
        /// </summary>
        public void ListModelItemChildrenAsync(TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, bool Recursive, object userState) {
            // Each of the three delegates is built only on the first call and then kept in its
            // field, so later calls reuse the same instances instead of allocating new ones.
            if ((this.onBeginListModelItemChildrenDelegate == null)) {
                this.onBeginListModelItemChildrenDelegate = new BeginOperationDelegate(this.OnBeginListModelItemChildren);
            }
            if ((this.onEndListModelItemChildrenDelegate == null)) {
                this.onEndListModelItemChildrenDelegate = new EndOperationDelegate(this.OnEndListModelItemChildren);
            }
            if ((this.onListModelItemChildrenCompletedDelegate == null)) {
                this.onListModelItemChildrenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListModelItemChildrenCompleted);
            }
            // ClientBase.InvokeAsync calls the begin delegate with the packed array and calls the
            // end delegate when the channel finishes. It then posts the completed delegate through
            // the synchronization context captured at this call, so handlers run on the caller's
            // context, such as a UI thread, when one exists.
            base.InvokeAsync(this.onBeginListModelItemChildrenDelegate, new object[] {
                        TrustedUserHeader,
                        Model,
                        ModelItemID,
                        Recursive}, this.onEndListModelItemChildrenDelegate, this.onListModelItemChildrenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Request-object form of the contract, implemented explicitly so that it can be reached
        /// only through a ReportingService2010Soap reference. The EditorBrowsable Advanced
        /// attribute keeps it out of default IntelliSense listings. It hands the request straight
        /// to the channel, so any communication or fault exception reaches the caller as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListModelItemTypesResponse ReportingService2010Soap.ListModelItemTypes(ListModelItemTypesRequest request) {
            return base.Channel.ListModelItemTypes(request);
        }
        
        /// <summary>
        /// Flattened synchronous form: the caller passes the header and gets the item type names
        /// through the out array, while the return value carries only the response's
        /// ServerInfoHeader.
        /// </summary>
        public ServerInfoHeader ListModelItemTypes(TrustedUserHeader TrustedUserHeader, out string[] ListModelItemTypesResult) {
            ListModelItemTypesRequest inValue = new ListModelItemTypesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            // The cast to the contract interface is needed because the request-object overload is
            // an explicit implementation; without the cast the call would not bind to it. The call
            // blocks until the channel returns or throws.
            ListModelItemTypesResponse retVal = ((ReportingService2010Soap)(this)).ListModelItemTypes(inValue);
            // If the channel throws, the exception leaves the method before this assignment, so a
            // caller never sees a half-filled result.
            ListModelItemTypesResult = retVal.ListModelItemTypesResult;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the request on the channel and returns its IAsyncResult; that same object must
        /// later go to EndListModelItemTypes to collect the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListModelItemTypes(ListModelItemTypesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListModelItemTypes(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListModelItemTypes(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            ListModelItemTypesRequest inValue = new ListModelItemTypesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010Soap)(this)).BeginListModelItemTypes(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListModelItemTypesResponse ReportingService2010Soap.EndListModelItemTypes(System.IAsyncResult result) {
            return base.Channel.EndListModelItemTypes(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListModelItemTypes(System.IAsyncResult result, out string[] ListModelItemTypesResult) {
            ListModelItemTypesResponse retVal = ((ReportingService2010Soap)(this)).EndListModelItemTypes(result);
            ListModelItemTypesResult = retVal.ListModelItemTypesResult;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin delegate for InvokeAsync; it unpacks the array that ListModelItemTypesAsync built.
        /// Index 0 is the only element and must hold a TrustedUserHeader or null, otherwise the
        /// cast throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginListModelItemTypes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            return this.BeginListModelItemTypes(trustedUserHeader, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate for InvokeAsync: its array order is what
        /// ListModelItemTypesCompletedEventArgs receives as Results, here the string array at index
        /// 0 and the ServerInfoHeader at index 1.
        /// </summary>
        private object[] OnEndListModelItemTypes(System.IAsyncResult result) {
            // GetDefaultValueForInitialization returns default(T), which is null for an array, so
            // the local holds a value before it is passed as out.
            string[] listModelItemTypesResult = this.GetDefaultValueForInitialization<string[]>();
            ServerInfoHeader retVal = this.EndListModelItemTypes(result, out listModelItemTypesResult);
            return new object[] {
                    listModelItemTypesResult,
                    retVal};
        }
        
        /// <summary>
        /// Completion callback posted by InvokeAsync. state is the InvokeAsyncCompletedEventArgs
        /// that ClientBase fills with the Results array from OnEndListModelItemTypes, the Error if
        /// the call failed, the Cancelled flag and the caller's userState. When
        /// ListModelItemTypesCompleted has no subscribers, the results are dropped.
        /// </summary>
        private void OnListModelItemTypesCompleted(object state) {
            if ((this.ListModelItemTypesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ListModelItemTypesCompleted(this, new ListModelItemTypesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload for callers who don't need to match completions to calls; it passes a null
        /// userState.
        /// </summary>
        public void ListModelItemTypesAsync(TrustedUserHeader TrustedUserHeader) {
            this.ListModelItemTypesAsync(TrustedUserHeader, null);
        }
        
        /// <summary>
        /// Event-based form: the three delegates are cached on first use, and the single-element
        /// array [TrustedUserHeader] matches what OnBeginListModelItemTypes reads at index 0.
        /// </summary>
        public void ListModelItemTypesAsync(TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginListModelItemTypesDelegate == null)) {
                this.onBeginListModelItemTypesDelegate = new BeginOperationDelegate(this.OnBeginListModelItemTypes);
            }
            if ((this.onEndListModelItemTypesDelegate == null)) {
                this.onEndListModelItemTypesDelegate = new EndOperationDelegate(this.OnEndListModelItemTypes);
            }
            if ((this.onListModelItemTypesCompletedDelegate == null)) {
                this.onListModelItemTypesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListModelItemTypesCompleted);
            }
            base.InvokeAsync(this.onBeginListModelItemTypesDelegate, new object[] {
                        TrustedUserHeader}, this.onEndListModelItemTypesDelegate, this.onListModelItemTypesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit contract member that forwards a ListModelPerspectivesRequest to the channel and
        /// returns the response object unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListModelPerspectivesResponse ReportingService2010Soap.ListModelPerspectives(ListModelPerspectivesRequest request) {
            return base.Channel.ListModelPerspectives(request);
        }
        
        /// <summary>
        /// Copies the header and the Model string into a new request and blocks on the channel. It
        /// then returns the response's ModelCatalogItems through the out parameter and its
        /// ServerInfoHeader as the result.
        /// </summary>
        public ServerInfoHeader ListModelPerspectives(TrustedUserHeader TrustedUserHeader, string Model, out ModelCatalogItem[] ModelCatalogItems) {
            ListModelPerspectivesRequest inValue = new ListModelPerspectivesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            ListModelPerspectivesResponse retVal = ((ReportingService2010Soap)(this)).ListModelPerspectives(inValue);
            ModelCatalogItems = retVal.ModelCatalogItems;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListModelPerspectives(ListModelPerspectivesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListModelPerspectives(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListModelPerspectives(TrustedUserHeader TrustedUserHeader, string Model, System.AsyncCallback callback, object asyncState) {
            ListModelPerspectivesRequest inValue = new ListModelPerspectivesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            return ((ReportingService2010Soap)(this)).BeginListModelPerspectives(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListModelPerspectivesResponse ReportingService2010Soap.EndListModelPerspectives(System.IAsyncResult result) {
            return base.Channel.EndListModelPerspectives(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListModelPerspectives(System.IAsyncResult result, out ModelCatalogItem[] ModelCatalogItems) {
            ListModelPerspectivesResponse retVal = ((ReportingService2010Soap)(this)).EndListModelPerspectives(result);
            ModelCatalogItems = retVal.ModelCatalogItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads the packed inputs by position, in the order ListModelPerspectivesAsync uses: index
        /// 0 is the header and index 1 the Model string. For example, ListModelPerspectivesAsync(h,
        /// m, s) packs [h, m], so model receives m.
        /// </summary>
        private System.IAsyncResult OnBeginListModelPerspectives(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string model = ((string)(inValues[1]));
            return this.BeginListModelPerspectives(trustedUserHeader, model, callback, asyncState);
        }
        
        /// <summary>
        /// Returns [ModelCatalogItems, ServerInfoHeader]; swapping these would change what
        /// ListModelPerspectivesCompletedEventArgs finds at each index of Results.
        /// </summary>
        private object[] OnEndListModelPerspectives(System.IAsyncResult result) {
            ModelCatalogItem[] modelCatalogItems = this.GetDefaultValueForInitialization<ModelCatalogItem[]>();
            ServerInfoHeader retVal = this.EndListModelPerspectives(result, out modelCatalogItems);
            return new object[] {
                    modelCatalogItems,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListModelPerspectivesCompleted on the context InvokeAsync posted to. A faulted
        /// call still raises the event, carrying the exception in Error.
        /// </summary>
        private void OnListModelPerspectivesCompleted(object state) {
            if ((this.ListModelPerspectivesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ListModelPerspectivesCompleted(this, new ListModelPerspectivesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that forwards with a null userState.
        /// </summary>
        public void ListModelPerspectivesAsync(TrustedUserHeader TrustedUserHeader, string Model) {
            this.ListModelPerspectivesAsync(TrustedUserHeader, Model, null);
        }
        
        /// <summary>
        /// The array [TrustedUserHeader, Model] must keep this order, because
        /// OnBeginListModelPerspectives casts index 0 to TrustedUserHeader and index 1 to string.
        /// </summary>
        public void ListModelPerspectivesAsync(TrustedUserHeader TrustedUserHeader, string Model, object userState) {
            if ((this.onBeginListModelPerspectivesDelegate == null)) {
                this.onBeginListModelPerspectivesDelegate = new BeginOperationDelegate(this.OnBeginListModelPerspectives);
            }
            if ((this.onEndListModelPerspectivesDelegate == null)) {
                this.onEndListModelPerspectivesDelegate = new EndOperationDelegate(this.OnEndListModelPerspectives);
            }
            if ((this.onListModelPerspectivesCompletedDelegate == null)) {
                this.onListModelPerspectivesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListModelPerspectivesCompleted);
            }
            base.InvokeAsync(this.onBeginListModelPerspectivesDelegate, new object[] {
                        TrustedUserHeader,
                        Model}, this.onEndListModelPerspectivesDelegate, this.onListModelPerspectivesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RegenerateModelResponse ReportingService2010Soap.RegenerateModel(RegenerateModelRequest request) {
            return base.Channel.RegenerateModel(request);
        }
        
        /// <summary>
        /// Sends the Model string and hands back the response's Warning array through the out
        /// parameter, with the ServerInfoHeader as the return value.
        /// </summary>
        public ServerInfoHeader RegenerateModel(TrustedUserHeader TrustedUserHeader, string Model, out Warning[] Warnings) {
            RegenerateModelRequest inValue = new RegenerateModelRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            RegenerateModelResponse retVal = ((ReportingService2010Soap)(this)).RegenerateModel(inValue);
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginRegenerateModel(RegenerateModelRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegenerateModel(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegenerateModel(TrustedUserHeader TrustedUserHeader, string Model, System.AsyncCallback callback, object asyncState) {
            RegenerateModelRequest inValue = new RegenerateModelRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            return ((ReportingService2010Soap)(this)).BeginRegenerateModel(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RegenerateModelResponse ReportingService2010Soap.EndRegenerateModel(System.IAsyncResult result) {
            return base.Channel.EndRegenerateModel(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndRegenerateModel(System.IAsyncResult result, out Warning[] Warnings) {
            RegenerateModelResponse retVal = ((ReportingService2010Soap)(this)).EndRegenerateModel(result);
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Index 0 is the header and index 1 the Model string, mirroring the array built in
        /// RegenerateModelAsync.
        /// </summary>
        private System.IAsyncResult OnBeginRegenerateModel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string model = ((string)(inValues[1]));
            return this.BeginRegenerateModel(trustedUserHeader, model, callback, asyncState);
        }
        
        /// <summary>
        /// The Warnings array comes first and the ServerInfoHeader second, which is the layout
        /// RegenerateModelCompletedEventArgs reads from Results.
        /// </summary>
        private object[] OnEndRegenerateModel(System.IAsyncResult result) {
            Warning[] warnings = this.GetDefaultValueForInitialization<Warning[]>();
            ServerInfoHeader retVal = this.EndRegenerateModel(result, out warnings);
            return new object[] {
                    warnings,
                    retVal};
        }
        
        /// <summary>
        /// Skips building the event args when nobody has subscribed to RegenerateModelCompleted.
        /// </summary>
        private void OnRegenerateModelCompleted(object state) {
            if ((this.RegenerateModelCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RegenerateModelCompleted(this, new RegenerateModelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState, so the completed event's UserState is null.
        /// </summary>
        public void RegenerateModelAsync(TrustedUserHeader TrustedUserHeader, string Model) {
            this.RegenerateModelAsync(TrustedUserHeader, Model, null);
        }
        
        /// <summary>
        /// Caches the begin, end and completed delegates for RegenerateModel on the first call,
        /// then starts the operation through InvokeAsync and returns at once.
        /// </summary>
        public void RegenerateModelAsync(TrustedUserHeader TrustedUserHeader, string Model, object userState) {
            if ((this.onBeginRegenerateModelDelegate == null)) {
                this.onBeginRegenerateModelDelegate = new BeginOperationDelegate(this.OnBeginRegenerateModel);
            }
            if ((this.onEndRegenerateModelDelegate == null)) {
                this.onEndRegenerateModelDelegate = new EndOperationDelegate(this.OnEndRegenerateModel);
            }
            if ((this.onRegenerateModelCompletedDelegate == null)) {
                this.onRegenerateModelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegenerateModelCompleted);
            }
            base.InvokeAsync(this.onBeginRegenerateModelDelegate, new object[] {
                        TrustedUserHeader,
                        Model}, this.onEndRegenerateModelDelegate, this.onRegenerateModelCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveAllModelItemPoliciesResponse ReportingService2010Soap.RemoveAllModelItemPolicies(RemoveAllModelItemPoliciesRequest request) {
            return base.Channel.RemoveAllModelItemPolicies(request);
        }
        
        /// <summary>
        /// Synchronous form with no out parameter: the only value handed back is the
        /// ServerInfoHeader.
        /// </summary>
        public ServerInfoHeader RemoveAllModelItemPolicies(TrustedUserHeader TrustedUserHeader, string Model) {
            RemoveAllModelItemPoliciesRequest inValue = new RemoveAllModelItemPoliciesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            RemoveAllModelItemPoliciesResponse retVal = ((ReportingService2010Soap)(this)).RemoveAllModelItemPolicies(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginRemoveAllModelItemPolicies(RemoveAllModelItemPoliciesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveAllModelItemPolicies(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveAllModelItemPolicies(TrustedUserHeader TrustedUserHeader, string Model, System.AsyncCallback callback, object asyncState) {
            RemoveAllModelItemPoliciesRequest inValue = new RemoveAllModelItemPoliciesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            return ((ReportingService2010Soap)(this)).BeginRemoveAllModelItemPolicies(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveAllModelItemPoliciesResponse ReportingService2010Soap.EndRemoveAllModelItemPolicies(System.IAsyncResult result) {
            return base.Channel.EndRemoveAllModelItemPolicies(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndRemoveAllModelItemPolicies(System.IAsyncResult result) {
            RemoveAllModelItemPoliciesResponse retVal = ((ReportingService2010Soap)(this)).EndRemoveAllModelItemPolicies(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads the header at index 0 and the Model string at index 1 from the array
        /// RemoveAllModelItemPoliciesAsync packs.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveAllModelItemPolicies(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string model = ((string)(inValues[1]));
            return this.BeginRemoveAllModelItemPolicies(trustedUserHeader, model, callback, asyncState);
        }
        
        /// <summary>
        /// With no out values, the result array holds a single element, the ServerInfoHeader at
        /// index 0, so Results has length 1 for this operation.
        /// </summary>
        private object[] OnEndRemoveAllModelItemPolicies(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndRemoveAllModelItemPolicies(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Wraps the posted InvokeAsyncCompletedEventArgs in the operation-specific args type
        /// before raising RemoveAllModelItemPoliciesCompleted.
        /// </summary>
        private void OnRemoveAllModelItemPoliciesCompleted(object state) {
            if ((this.RemoveAllModelItemPoliciesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RemoveAllModelItemPoliciesCompleted(this, new RemoveAllModelItemPoliciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveAllModelItemPoliciesAsync(TrustedUserHeader TrustedUserHeader, string Model) {
            this.RemoveAllModelItemPoliciesAsync(TrustedUserHeader, Model, null);
        }
        
        /// <summary>
        /// Packs [TrustedUserHeader, Model] and starts the call through InvokeAsync with the three
        /// cached delegates.
        /// </summary>
        public void RemoveAllModelItemPoliciesAsync(TrustedUserHeader TrustedUserHeader, string Model, object userState) {
            if ((this.onBeginRemoveAllModelItemPoliciesDelegate == null)) {
                this.onBeginRemoveAllModelItemPoliciesDelegate = new BeginOperationDelegate(this.OnBeginRemoveAllModelItemPolicies);
            }
            if ((this.onEndRemoveAllModelItemPoliciesDelegate == null)) {
                this.onEndRemoveAllModelItemPoliciesDelegate = new EndOperationDelegate(this.OnEndRemoveAllModelItemPolicies);
            }
            if ((this.onRemoveAllModelItemPoliciesCompletedDelegate == null)) {
                this.onRemoveAllModelItemPoliciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveAllModelItemPoliciesCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveAllModelItemPoliciesDelegate, new object[] {
                        TrustedUserHeader,
                        Model}, this.onEndRemoveAllModelItemPoliciesDelegate, this.onRemoveAllModelItemPoliciesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateScheduleResponse ReportingService2010Soap.CreateSchedule(CreateScheduleRequest request) {
            return base.Channel.CreateSchedule(request);
        }
        
        /// <summary>
        /// Copies all four inputs into the request, blocks for the response, and returns the
        /// ScheduleID carried in the response through the out parameter.
        /// </summary>
        public ServerInfoHeader CreateSchedule(TrustedUserHeader TrustedUserHeader, string Name, ScheduleDefinition ScheduleDefinition, string SiteUrl, out string ScheduleID) {
            CreateScheduleRequest inValue = new CreateScheduleRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Name = Name;
            inValue.ScheduleDefinition = ScheduleDefinition;
            inValue.SiteUrl = SiteUrl;
            CreateScheduleResponse retVal = ((ReportingService2010Soap)(this)).CreateSchedule(inValue);
            ScheduleID = retVal.ScheduleID;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginCreateSchedule(CreateScheduleRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSchedule(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateSchedule(TrustedUserHeader TrustedUserHeader, string Name, ScheduleDefinition ScheduleDefinition, string SiteUrl, System.AsyncCallback callback, object asyncState) {
            CreateScheduleRequest inValue = new CreateScheduleRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Name = Name;
            inValue.ScheduleDefinition = ScheduleDefinition;
            inValue.SiteUrl = SiteUrl;
            return ((ReportingService2010Soap)(this)).BeginCreateSchedule(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateScheduleResponse ReportingService2010Soap.EndCreateSchedule(System.IAsyncResult result) {
            return base.Channel.EndCreateSchedule(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateSchedule(System.IAsyncResult result, out string ScheduleID) {
            CreateScheduleResponse retVal = ((ReportingService2010Soap)(this)).EndCreateSchedule(result);
            ScheduleID = retVal.ScheduleID;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks four positions in the order CreateScheduleAsync packs them: 0 header, 1 Name, 2
        /// ScheduleDefinition, 3 SiteUrl. For example, CreateScheduleAsync(h, n, d, u) yields [h,
        /// n, d, u]. Swapping Name and SiteUrl in either place would not break the string casts and
        /// would send each value in the other's field.
        /// </summary>
        private System.IAsyncResult OnBeginCreateSchedule(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string name = ((string)(inValues[1]));
            ScheduleDefinition scheduleDefinition = ((ScheduleDefinition)(inValues[2]));
            string siteUrl = ((string)(inValues[3]));
            return this.BeginCreateSchedule(trustedUserHeader, name, scheduleDefinition, siteUrl, callback, asyncState);
        }
        
        /// <summary>
        /// The result array is [ScheduleID, ServerInfoHeader], the layout
        /// CreateScheduleCompletedEventArgs reads from Results.
        /// </summary>
        private object[] OnEndCreateSchedule(System.IAsyncResult result) {
            string scheduleID = this.GetDefaultValueForInitialization<string>();
            ServerInfoHeader retVal = this.EndCreateSchedule(result, out scheduleID);
            return new object[] {
                    scheduleID,
                    retVal};
        }
        
        /// <summary>
        /// Raises CreateScheduleCompleted only when it has subscribers; the ScheduleID reaches
        /// handlers through the args built from e.Results.
        /// </summary>
        private void OnCreateScheduleCompleted(object state) {
            if ((this.CreateScheduleCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateScheduleCompleted(this, new CreateScheduleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void CreateScheduleAsync(TrustedUserHeader TrustedUserHeader, string Name, ScheduleDefinition ScheduleDefinition, string SiteUrl) {
            this.CreateScheduleAsync(TrustedUserHeader, Name, ScheduleDefinition, SiteUrl, null);
        }
        
        /// <summary>
        /// All four inputs travel in one object array. A null ScheduleDefinition or null string
        /// still unpacks in OnBeginCreateSchedule, because casting null to a reference type
        /// succeeds.
        /// </summary>
        public void CreateScheduleAsync(TrustedUserHeader TrustedUserHeader, string Name, ScheduleDefinition ScheduleDefinition, string SiteUrl, object userState) {
            if ((this.onBeginCreateScheduleDelegate == null)) {
                this.onBeginCreateScheduleDelegate = new BeginOperationDelegate(this.OnBeginCreateSchedule);
            }
            if ((this.onEndCreateScheduleDelegate == null)) {
                this.onEndCreateScheduleDelegate = new EndOperationDelegate(this.OnEndCreateSchedule);
            }
            if ((this.onCreateScheduleCompletedDelegate == null)) {
                this.onCreateScheduleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateScheduleCompleted);
            }
            base.InvokeAsync(this.onBeginCreateScheduleDelegate, new object[] {
                        TrustedUserHeader,
                        Name,
                        ScheduleDefinition,
                        SiteUrl}, this.onEndCreateScheduleDelegate, this.onCreateScheduleCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteScheduleResponse ReportingService2010Soap.DeleteSchedule(DeleteScheduleRequest request) {
            return base.Channel.DeleteSchedule(request);
        }
        
        /// <summary>
        /// Sends only the header and the ScheduleID; the response contributes nothing but its
        /// ServerInfoHeader.
        /// </summary>
        public ServerInfoHeader DeleteSchedule(TrustedUserHeader TrustedUserHeader, string ScheduleID) {
            DeleteScheduleRequest inValue = new DeleteScheduleRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ScheduleID = ScheduleID;
            DeleteScheduleResponse retVal = ((ReportingService2010Soap)(this)).DeleteSchedule(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginDeleteSchedule(DeleteScheduleRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteSchedule(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteSchedule(TrustedUserHeader TrustedUserHeader, string ScheduleID, System.AsyncCallback callback, object asyncState) {
            DeleteScheduleRequest inValue = new DeleteScheduleRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ScheduleID = ScheduleID;
            return ((ReportingService2010Soap)(this)).BeginDeleteSchedule(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteScheduleResponse ReportingService2010Soap.EndDeleteSchedule(System.IAsyncResult result) {
            return base.Channel.EndDeleteSchedule(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndDeleteSchedule(System.IAsyncResult result) {
            DeleteScheduleResponse retVal = ((ReportingService2010Soap)(this)).EndDeleteSchedule(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Index 1 holds the ScheduleID string as packed by DeleteScheduleAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteSchedule(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string scheduleID = ((string)(inValues[1]));
            return this.BeginDeleteSchedule(trustedUserHeader, scheduleID, callback, asyncState);
        }
        
        /// <summary>
        /// Single-element result array [ServerInfoHeader], the same layout as the other operations
        /// that have no out values.
        /// </summary>
        private object[] OnEndDeleteSchedule(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndDeleteSchedule(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds DeleteScheduleCompletedEventArgs from the posted state and raises
        /// DeleteScheduleCompleted.
        /// </summary>
        private void OnDeleteScheduleCompleted(object state) {
            if ((this.DeleteScheduleCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteScheduleCompleted(this, new DeleteScheduleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteScheduleAsync(TrustedUserHeader TrustedUserHeader, string ScheduleID) {
            this.DeleteScheduleAsync(TrustedUserHeader, ScheduleID, null);
        }
        
        /// <summary>
        /// Caches the DeleteSchedule delegates on first use and starts the call with
        /// [TrustedUserHeader, ScheduleID].
        /// </summary>
        public void DeleteScheduleAsync(TrustedUserHeader TrustedUserHeader, string ScheduleID, object userState) {
            if ((this.onBeginDeleteScheduleDelegate == null)) {
                this.onBeginDeleteScheduleDelegate = new BeginOperationDelegate(this.OnBeginDeleteSchedule);
            }
            if ((this.onEndDeleteScheduleDelegate == null)) {
                this.onEndDeleteScheduleDelegate = new EndOperationDelegate(this.OnEndDeleteSchedule);
            }
            if ((this.onDeleteScheduleCompletedDelegate == null)) {
                this.onDeleteScheduleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteScheduleCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteScheduleDelegate, new object[] {
                        TrustedUserHeader,
                        ScheduleID}, this.onEndDeleteScheduleDelegate, this.onDeleteScheduleCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSchedulesResponse ReportingService2010Soap.ListSchedules(ListSchedulesRequest request) {
            return base.Channel.ListSchedules(request);
        }
        
        /// <summary>
        /// Asks for the schedules scoped by SiteUrl and returns them through the out array; the
        /// return value is the ServerInfoHeader.
        /// </summary>
        public ServerInfoHeader ListSchedules(TrustedUserHeader TrustedUserHeader, string SiteUrl, out Schedule[] Schedules) {
            ListSchedulesRequest inValue = new ListSchedulesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.SiteUrl = SiteUrl;
            ListSchedulesResponse retVal = ((ReportingService2010Soap)(this)).ListSchedules(inValue);
            Schedules = retVal.Schedules;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListSchedules(ListSchedulesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListSchedules(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListSchedules(TrustedUserHeader TrustedUserHeader, string SiteUrl, System.AsyncCallback callback, object asyncState) {
            ListSchedulesRequest inValue = new ListSchedulesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.SiteUrl = SiteUrl;
            return ((ReportingService2010Soap)(this)).BeginListSchedules(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSchedulesResponse ReportingService2010Soap.EndListSchedules(System.IAsyncResult result) {
            return base.Channel.EndListSchedules(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListSchedules(System.IAsyncResult result, out Schedule[] Schedules) {
            ListSchedulesResponse retVal = ((ReportingService2010Soap)(this)).EndListSchedules(result);
            Schedules = retVal.Schedules;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin delegate for the event-based ListSchedules path: index 0 is the header and index 1
        /// the SiteUrl string.
        /// </summary>
        private System.IAsyncResult OnBeginListSchedules(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string siteUrl = ((string)(inValues[1]));
            return this.BeginListSchedules(trustedUserHeader, siteUrl, callback, asyncState);
        }
    }
}
