/*
 * Exposes the report server's item-link, execution-settings, execution-options, execution-snapshot
 * and cache-options operations through a WCF client, each in three forms: a blocking call, a
 * Begin/End pair, and an event-based Async call. Every form builds the same request object from
 * loose parameters and ends in an explicit interface member that forwards it to base.Channel, so
 * the channel is the one point where messages leave the client. Responses are unpacked into out
 * parameters, and the ServerInfoHeader is the return value. The event-based form gives
 * ClientBase.InvokeAsync three lazily created delegates per operation: one unpacks an object[] and
 * starts the Begin call, one finishes with End and repacks the outputs, and one raises the
 * completed event. Array positions must therefore agree across all three.
 */
namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    public partial class ReportingService2010SoapClient : System.ServiceModel.ClientBase<ReportingService2010Soap>, ReportingService2010Soap {
        
        /// <summary>
        /// Copies the header and path into a fresh GetItemLinkRequest and sends it through the
        /// explicit interface member. The response is split so Link comes back through the out
        /// parameter and the ServerInfoHeader as the return value. Any error from the channel
        /// propagates before Link is assigned, so the caller never sees a partial result.
        /// </summary>
        public ServerInfoHeader GetItemLink(TrustedUserHeader TrustedUserHeader, string ItemPath, out string Link) {
            GetItemLinkRequest inValue = new GetItemLinkRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            // The cast is required because the request-based GetItemLink is an explicit interface
            // implementation and cannot be reached as a member of this class; going through the
            // interface lands in that member, which hands the request to base.Channel.
            GetItemLinkResponse retVal = ((ReportingService2010Soap)(this)).GetItemLink(inValue);
            Link = retVal.Link;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the request on the channel and returns at once; callback runs when the exchange
        /// finishes. The returned IAsyncResult must be handed to EndGetItemLink to get the response
        /// and any error. EditorBrowsable Advanced only hides the member from default editor
        /// listings; it stays callable.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetItemLink(GetItemLinkRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetItemLink(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous counterpart of GetItemLink: builds the same request and starts it without
        /// waiting. The caller pairs the result with EndGetItemLink(result, out Link), usually
        /// inside callback, and asyncState comes back as result.AsyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItemLink(TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState) {
            GetItemLinkRequest inValue = new GetItemLinkRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            return ((ReportingService2010Soap)(this)).BeginGetItemLink(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the exchange tied to result to finish and returns the raw response; errors
        /// from the exchange are rethrown here rather than at Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemLinkResponse ReportingService2010Soap.EndGetItemLink(System.IAsyncResult result) {
            return base.Channel.EndGetItemLink(result);
        }
        
        /// <summary>
        /// Unpacks the response exactly as the blocking overload does, so both paths give callers
        /// the same Link plus ServerInfoHeader shape.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetItemLink(System.IAsyncResult result, out string Link) {
            GetItemLinkResponse retVal = ((ReportingService2010Soap)(this)).EndGetItemLink(result);
            Link = retVal.Link;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// BeginOperationDelegate target for InvokeAsync. inValues is the array built in
        /// GetItemLinkAsync, so index 0 must hold the header and index 1 the path; for example
        /// {header, "/Sales/Monthly"} yields ItemPath "/Sales/Monthly". A null entry casts to null
        /// without error; an entry of the wrong type throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetItemLink(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            return this.BeginGetItemLink(TrustedUserHeader, ItemPath, callback, asyncState);
        }
        
        /// <summary>
        /// EndOperationDelegate target: finishes the call and packs the outputs as {Link,
        /// ServerInfoHeader}. This array becomes e.Results in OnGetItemLinkCompleted and is passed
        /// straight to GetItemLinkCompletedEventArgs, so its positions are the layout that type
        /// receives. If EndGetItemLink throws, no array is produced and InvokeAsync reports the
        /// exception through e.Error instead.
        /// </summary>
        private object[] OnEndGetItemLink(System.IAsyncResult result) {
            // GetDefaultValueForInitialization returns default(T), which is null for string; the
            // out argument on the next line always replaces it.
            string Link = this.GetDefaultValueForInitialization<string>();
            ServerInfoHeader retVal = this.EndGetItemLink(result, out Link);
            return new object[] {
                    Link,
                    retVal};
        }
        
        /// <summary>
        /// SendOrPostCallback target that InvokeAsync posts after completion; state is the
        /// InvokeAsyncCompletedEventArgs that InvokeAsync builds. With no subscriber, the result
        /// and any error are dropped without notice. Callers of GetItemLinkAsync should therefore
        /// attach to GetItemLinkCompleted before starting the call.
        /// </summary>
        private void OnGetItemLinkCompleted(object state) {
            if ((this.GetItemLinkCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState pass through unchanged, so a handler must check
                // Error before reading results: when the end step failed there are no results to
                // read.
                this.GetItemLinkCompleted(this, new GetItemLinkCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the event-based call with a null user state, so handlers cannot tell overlapping
        /// calls apart by UserState.
        /// </summary>
        public void GetItemLinkAsync(TrustedUserHeader TrustedUserHeader, string ItemPath) {
            this.GetItemLinkAsync(TrustedUserHeader, ItemPath, null);
        }
        
        /// <summary>
        /// Event-based entry point: returns at once, and completion is reported only through
        /// GetItemLinkCompleted. The three delegates are created on the first call and cached in
        /// fields, so later calls reuse the same instances instead of allocating new ones.
        /// </summary>
        public void GetItemLinkAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            if ((this.onBeginGetItemLinkDelegate == null)) {
                this.onBeginGetItemLinkDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginGetItemLink);
            }
            if ((this.onEndGetItemLinkDelegate == null)) {
                this.onEndGetItemLinkDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndGetItemLink);
            }
            if ((this.onGetItemLinkCompletedDelegate == null)) {
                this.onGetItemLinkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItemLinkCompleted);
            }
            // InvokeAsync calls the begin delegate with this array, then the end delegate on
            // completion, then posts the completed delegate to the synchronization context
            // captured when the call started. In a UI application the event therefore runs on the
            // starting thread. The element order here must match the indexes that
            // OnBeginGetItemLink reads.
            base.InvokeAsync(this.onBeginGetItemLinkDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndGetItemLinkDelegate, this.onGetItemLinkCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface member that sends the raw ListExecutionSettingsRequest on the
        /// channel; the public blocking overload reaches the server only through here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListExecutionSettingsResponse ReportingService2010Soap.ListExecutionSettings(ListExecutionSettingsRequest request) {
            return base.Channel.ListExecutionSettings(request);
        }
        
        /// <summary>
        /// Sends a request that carries only the header, since listing execution settings takes no
        /// item path. The result array is handed to the caller exactly as received in the response,
        /// with no copy and no null check.
        /// </summary>
        public ServerInfoHeader ListExecutionSettings(TrustedUserHeader TrustedUserHeader, out string[] ListExecutionSettingsResult) {
            ListExecutionSettingsRequest inValue = new ListExecutionSettingsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            ListExecutionSettingsResponse retVal = ((ReportingService2010Soap)(this)).ListExecutionSettings(inValue);
            ListExecutionSettingsResult = retVal.ListExecutionSettingsResult;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the list request on the channel; the returned IAsyncResult must be passed to
        /// EndListExecutionSettings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListExecutionSettings(ListExecutionSettingsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListExecutionSettings(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin overload taking only the header; builds the request, forwards it through the
        /// explicit member and returns without waiting.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListExecutionSettings(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            ListExecutionSettingsRequest inValue = new ListExecutionSettingsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010Soap)(this)).BeginListExecutionSettings(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the exchange started by BeginListExecutionSettings and returns the raw
        /// response, rethrowing any error from it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListExecutionSettingsResponse ReportingService2010Soap.EndListExecutionSettings(System.IAsyncResult result) {
            return base.Channel.EndListExecutionSettings(result);
        }
        
        /// <summary>
        /// Unpacks the completed response into the out array and the returned header, matching the
        /// blocking ListExecutionSettings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListExecutionSettings(System.IAsyncResult result, out string[] ListExecutionSettingsResult) {
            ListExecutionSettingsResponse retVal = ((ReportingService2010Soap)(this)).EndListExecutionSettings(result);
            ListExecutionSettingsResult = retVal.ListExecutionSettingsResult;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// inValues holds one element, the header, placed there by ListExecutionSettingsAsync. Only
        /// index 0 is read, so an empty array would throw IndexOutOfRangeException.
        /// </summary>
        private System.IAsyncResult OnBeginListExecutionSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            return this.BeginListExecutionSettings(TrustedUserHeader, callback, asyncState);
        }
        
        /// <summary>
        /// Packs {ListExecutionSettingsResult, ServerInfoHeader}, keeping the out value first and
        /// the header last as GetItemLink does; ListExecutionSettingsCompletedEventArgs receives
        /// this array as e.Results.
        /// </summary>
        private object[] OnEndListExecutionSettings(System.IAsyncResult result) {
            string[] ListExecutionSettingsResult = this.GetDefaultValueForInitialization<string[]>();
            ServerInfoHeader retVal = this.EndListExecutionSettings(result, out ListExecutionSettingsResult);
            return new object[] {
                    ListExecutionSettingsResult,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListExecutionSettingsCompleted on the posted context, and does nothing when
        /// nobody has subscribed.
        /// </summary>
        private void OnListExecutionSettingsCompleted(object state) {
            if ((this.ListExecutionSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListExecutionSettingsCompleted(this, new ListExecutionSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the event-based call with a null user state.
        /// </summary>
        public void ListExecutionSettingsAsync(TrustedUserHeader TrustedUserHeader) {
            this.ListExecutionSettingsAsync(TrustedUserHeader, null);
        }
        
        /// <summary>
        /// Same lazy-delegate pattern as GetItemLinkAsync, with three fields of its own so each
        /// operation's callbacks stay separate.
        /// </summary>
        public void ListExecutionSettingsAsync(TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginListExecutionSettingsDelegate == null)) {
                this.onBeginListExecutionSettingsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginListExecutionSettings);
            }
            if ((this.onEndListExecutionSettingsDelegate == null)) {
                this.onEndListExecutionSettingsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndListExecutionSettings);
            }
            if ((this.onListExecutionSettingsCompletedDelegate == null)) {
                this.onListExecutionSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListExecutionSettingsCompleted);
            }
            // The argument array has a single element because the request has only the header;
            // OnBeginListExecutionSettings reads exactly that position.
            base.InvokeAsync(this.onBeginListExecutionSettingsDelegate, new object[] {
                        TrustedUserHeader}, this.onEndListExecutionSettingsDelegate, this.onListExecutionSettingsCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface member that sends a SetExecutionOptionsRequest to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetExecutionOptionsResponse ReportingService2010Soap.SetExecutionOptions(SetExecutionOptionsRequest request) {
            return base.Channel.SetExecutionOptions(request);
        }
        
        /// <summary>
        /// Writes execution options for the item at ItemPath. ExecutionSetting and the
        /// ScheduleDefinitionOrReference go into the request unchanged and are sent in one call.
        /// Only the ServerInfoHeader comes back, so success means the call returned without an
        /// exception.
        /// </summary>
        public ServerInfoHeader SetExecutionOptions(TrustedUserHeader TrustedUserHeader, string ItemPath, string ExecutionSetting, ScheduleDefinitionOrReference Item) {
            SetExecutionOptionsRequest inValue = new SetExecutionOptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.ExecutionSetting = ExecutionSetting;
            inValue.Item = Item;
            // Routed through the interface cast for the same reason as in GetItemLink: the
            // request-taking overload is explicit and cannot be reached through this.
            SetExecutionOptionsResponse retVal = ((ReportingService2010Soap)(this)).SetExecutionOptions(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the set-options request on the channel without waiting for the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginSetExecutionOptions(SetExecutionOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExecutionOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of SetExecutionOptions: fills all four request fields as the blocking form
        /// does, then starts the exchange. EndSetExecutionOptions must be called with the returned
        /// result to observe any error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExecutionOptions(TrustedUserHeader TrustedUserHeader, string ItemPath, string ExecutionSetting, ScheduleDefinitionOrReference Item, System.AsyncCallback callback, object asyncState) {
            SetExecutionOptionsRequest inValue = new SetExecutionOptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.ExecutionSetting = ExecutionSetting;
            inValue.Item = Item;
            return ((ReportingService2010Soap)(this)).BeginSetExecutionOptions(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the set-options exchange; the response carries nothing the callers here use
        /// beyond its header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetExecutionOptionsResponse ReportingService2010Soap.EndSetExecutionOptions(System.IAsyncResult result) {
            return base.Channel.EndSetExecutionOptions(result);
        }
        
        /// <summary>
        /// Returns only the ServerInfoHeader because setting options yields no out values.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetExecutionOptions(System.IAsyncResult result) {
            SetExecutionOptionsResponse retVal = ((ReportingService2010Soap)(this)).EndSetExecutionOptions(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads the four positions written by SetExecutionOptionsAsync. For example, {header,
        /// "/Sales/Q1", setting, schedule} gives ItemPath "/Sales/Q1" from index 1 and the schedule
        /// from index 3. Reordering that array without changing these indexes would send the wrong
        /// values or throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginSetExecutionOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            string ExecutionSetting = ((string)(inValues[2]));
            ScheduleDefinitionOrReference Item = ((ScheduleDefinitionOrReference)(inValues[3]));
            return this.BeginSetExecutionOptions(TrustedUserHeader, ItemPath, ExecutionSetting, Item, callback, asyncState);
        }
        
        /// <summary>
        /// Packs a one-element array holding the header, so e.Results[0] is the ServerInfoHeader
        /// handed to SetExecutionOptionsCompletedEventArgs.
        /// </summary>
        private object[] OnEndSetExecutionOptions(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndSetExecutionOptions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posts the outcome to SetExecutionOptionsCompleted. The operation returns no data, so
        /// handlers mostly rely on e.Error and e.Cancelled.
        /// </summary>
        private void OnSetExecutionOptionsCompleted(object state) {
            if ((this.SetExecutionOptionsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExecutionOptionsCompleted(this, new SetExecutionOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the event-based call with a null user state.
        /// </summary>
        public void SetExecutionOptionsAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, string ExecutionSetting, ScheduleDefinitionOrReference Item) {
            this.SetExecutionOptionsAsync(TrustedUserHeader, ItemPath, ExecutionSetting, Item, null);
        }
        
        /// <summary>
        /// Starts the set-options call without blocking. The arguments are boxed into an array as
        /// header, path, setting and schedule at indexes 0 to 3, which OnBeginSetExecutionOptions
        /// depends on.
        /// </summary>
        public void SetExecutionOptionsAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, string ExecutionSetting, ScheduleDefinitionOrReference Item, object userState) {
            if ((this.onBeginSetExecutionOptionsDelegate == null)) {
                this.onBeginSetExecutionOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginSetExecutionOptions);
            }
            if ((this.onEndSetExecutionOptionsDelegate == null)) {
                this.onEndSetExecutionOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndSetExecutionOptions);
            }
            if ((this.onSetExecutionOptionsCompletedDelegate == null)) {
                this.onSetExecutionOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExecutionOptionsCompleted);
            }
            base.InvokeAsync(this.onBeginSetExecutionOptionsDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        ExecutionSetting,
                        Item}, this.onEndSetExecutionOptionsDelegate, this.onSetExecutionOptionsCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface member that sends a GetExecutionOptionsRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetExecutionOptionsResponse ReportingService2010Soap.GetExecutionOptions(GetExecutionOptionsRequest request) {
            return base.Channel.GetExecutionOptions(request);
        }
        
        /// <summary>
        /// Reads execution options for ItemPath: the response's ExecutionSetting and Item are
        /// copied to the two out parameters and the header is returned. The parameter types match
        /// SetExecutionOptions, so values read here can be passed back to it.
        /// </summary>
        public ServerInfoHeader GetExecutionOptions(TrustedUserHeader TrustedUserHeader, string ItemPath, out string ExecutionSetting, out ScheduleDefinitionOrReference Item) {
            GetExecutionOptionsRequest inValue = new GetExecutionOptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            GetExecutionOptionsResponse retVal = ((ReportingService2010Soap)(this)).GetExecutionOptions(inValue);
            ExecutionSetting = retVal.ExecutionSetting;
            Item = retVal.Item;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the get-options request on the channel without waiting.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetExecutionOptions(GetExecutionOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetExecutionOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of GetExecutionOptions: builds a request from header and path and starts it;
        /// EndGetExecutionOptions supplies the outputs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetExecutionOptions(TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState) {
            GetExecutionOptionsRequest inValue = new GetExecutionOptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            return ((ReportingService2010Soap)(this)).BeginGetExecutionOptions(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the get-options exchange and returns the raw response, rethrowing any error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetExecutionOptionsResponse ReportingService2010Soap.EndGetExecutionOptions(System.IAsyncResult result) {
            return base.Channel.EndGetExecutionOptions(result);
        }
        
        /// <summary>
        /// Unpacks ExecutionSetting and Item exactly as the blocking overload does, so both paths
        /// give the same shape.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetExecutionOptions(System.IAsyncResult result, out string ExecutionSetting, out ScheduleDefinitionOrReference Item) {
            GetExecutionOptionsResponse retVal = ((ReportingService2010Soap)(this)).EndGetExecutionOptions(result);
            ExecutionSetting = retVal.ExecutionSetting;
            Item = retVal.Item;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Two-element unpacking identical to OnBeginGetItemLink: index 0 is the header, index 1
        /// the path.
        /// </summary>
        private System.IAsyncResult OnBeginGetExecutionOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            return this.BeginGetExecutionOptions(TrustedUserHeader, ItemPath, callback, asyncState);
        }
        
        /// <summary>
        /// Packs three values, {ExecutionSetting, Item, ServerInfoHeader}, so the header sits at
        /// index 2 here, at index 1 for GetItemLink and at index 0 for SetExecutionOptions. Each
        /// completed-args type receives its own layout.
        /// </summary>
        private object[] OnEndGetExecutionOptions(System.IAsyncResult result) {
            // Both locals start at default(T) and are always overwritten by the out arguments of
            // EndGetExecutionOptions.
            string ExecutionSetting = this.GetDefaultValueForInitialization<string>();
            ScheduleDefinitionOrReference Item = this.GetDefaultValueForInitialization<ScheduleDefinitionOrReference>();
            ServerInfoHeader retVal = this.EndGetExecutionOptions(result, out ExecutionSetting, out Item);
            return new object[] {
                    ExecutionSetting,
                    Item,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetExecutionOptionsCompleted with the packed results, or does nothing when no
        /// handler is attached.
        /// </summary>
        private void OnGetExecutionOptionsCompleted(object state) {
            if ((this.GetExecutionOptionsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetExecutionOptionsCompleted(this, new GetExecutionOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the event-based call with a null user state.
        /// </summary>
        public void GetExecutionOptionsAsync(TrustedUserHeader TrustedUserHeader, string ItemPath) {
            this.GetExecutionOptionsAsync(TrustedUserHeader, ItemPath, null);
        }
        
        /// <summary>
        /// Caches its three delegates on first use, then starts the call with header and path at
        /// indexes 0 and 1.
        /// </summary>
        public void GetExecutionOptionsAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            if ((this.onBeginGetExecutionOptionsDelegate == null)) {
                this.onBeginGetExecutionOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginGetExecutionOptions);
            }
            if ((this.onEndGetExecutionOptionsDelegate == null)) {
                this.onEndGetExecutionOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndGetExecutionOptions);
            }
            if ((this.onGetExecutionOptionsCompletedDelegate == null)) {
                this.onGetExecutionOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExecutionOptionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetExecutionOptionsDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndGetExecutionOptionsDelegate, this.onGetExecutionOptionsCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface member that sends an UpdateItemExecutionSnapshotRequest to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateItemExecutionSnapshotResponse ReportingService2010Soap.UpdateItemExecutionSnapshot(UpdateItemExecutionSnapshotRequest request) {
            return base.Channel.UpdateItemExecutionSnapshot(request);
        }
        
        /// <summary>
        /// Sends the UpdateItemExecutionSnapshot request for ItemPath with only the header and
        /// path. The call returns after the response arrives and yields just the ServerInfoHeader.
        /// </summary>
        public ServerInfoHeader UpdateItemExecutionSnapshot(TrustedUserHeader TrustedUserHeader, string ItemPath) {
            UpdateItemExecutionSnapshotRequest inValue = new UpdateItemExecutionSnapshotRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            UpdateItemExecutionSnapshotResponse retVal = ((ReportingService2010Soap)(this)).UpdateItemExecutionSnapshot(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the snapshot request on the channel; the returned IAsyncResult belongs to
        /// EndUpdateItemExecutionSnapshot.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginUpdateItemExecutionSnapshot(UpdateItemExecutionSnapshotRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateItemExecutionSnapshot(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form taking header and path; builds the request and starts it without waiting.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateItemExecutionSnapshot(TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState) {
            UpdateItemExecutionSnapshotRequest inValue = new UpdateItemExecutionSnapshotRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            return ((ReportingService2010Soap)(this)).BeginUpdateItemExecutionSnapshot(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the snapshot exchange, rethrowing any error it produced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateItemExecutionSnapshotResponse ReportingService2010Soap.EndUpdateItemExecutionSnapshot(System.IAsyncResult result) {
            return base.Channel.EndUpdateItemExecutionSnapshot(result);
        }
        
        /// <summary>
        /// Returns the header only; this operation has no out values.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndUpdateItemExecutionSnapshot(System.IAsyncResult result) {
            UpdateItemExecutionSnapshotResponse retVal = ((ReportingService2010Soap)(this)).EndUpdateItemExecutionSnapshot(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads header and path from indexes 0 and 1, the order UpdateItemExecutionSnapshotAsync
        /// writes them.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateItemExecutionSnapshot(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            return this.BeginUpdateItemExecutionSnapshot(TrustedUserHeader, ItemPath, callback, asyncState);
        }
        
        /// <summary>
        /// One-element result array, so e.Results[0] is the header for
        /// UpdateItemExecutionSnapshotCompletedEventArgs.
        /// </summary>
        private object[] OnEndUpdateItemExecutionSnapshot(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndUpdateItemExecutionSnapshot(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises UpdateItemExecutionSnapshotCompleted, or does nothing when no handler is
        /// attached.
        /// </summary>
        private void OnUpdateItemExecutionSnapshotCompleted(object state) {
            if ((this.UpdateItemExecutionSnapshotCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateItemExecutionSnapshotCompleted(this, new UpdateItemExecutionSnapshotCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the event-based call with a null user state.
        /// </summary>
        public void UpdateItemExecutionSnapshotAsync(TrustedUserHeader TrustedUserHeader, string ItemPath) {
            this.UpdateItemExecutionSnapshotAsync(TrustedUserHeader, ItemPath, null);
        }
        
        /// <summary>
        /// Caches its three delegates on first use and starts the call with header and path.
        /// </summary>
        public void UpdateItemExecutionSnapshotAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            if ((this.onBeginUpdateItemExecutionSnapshotDelegate == null)) {
                this.onBeginUpdateItemExecutionSnapshotDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginUpdateItemExecutionSnapshot);
            }
            if ((this.onEndUpdateItemExecutionSnapshotDelegate == null)) {
                this.onEndUpdateItemExecutionSnapshotDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndUpdateItemExecutionSnapshot);
            }
            if ((this.onUpdateItemExecutionSnapshotCompletedDelegate == null)) {
                this.onUpdateItemExecutionSnapshotCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateItemExecutionSnapshotCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateItemExecutionSnapshotDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndUpdateItemExecutionSnapshotDelegate, this.onUpdateItemExecutionSnapshotCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface member that sends a SetCacheOptionsRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCacheOptionsResponse ReportingService2010Soap.SetCacheOptions(SetCacheOptionsRequest request) {
            return base.Channel.SetCacheOptions(request);
        }
        
        /// <summary>
        /// Sends CacheItem and the ExpirationDefinition for ItemPath together in one request. Both
        /// are always set, so Item is sent even when CacheItem is false. Only the ServerInfoHeader
        /// comes back.
        /// </summary>
        public ServerInfoHeader SetCacheOptions(TrustedUserHeader TrustedUserHeader, string ItemPath, bool CacheItem, ExpirationDefinition Item) {
            SetCacheOptionsRequest inValue = new SetCacheOptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.CacheItem = CacheItem;
            inValue.Item = Item;
            SetCacheOptionsResponse retVal = ((ReportingService2010Soap)(this)).SetCacheOptions(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the cache-options write on the channel without waiting.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginSetCacheOptions(SetCacheOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCacheOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form of SetCacheOptions: fills the same four fields, then starts the exchange;
        /// errors appear only when EndSetCacheOptions is called.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetCacheOptions(TrustedUserHeader TrustedUserHeader, string ItemPath, bool CacheItem, ExpirationDefinition Item, System.AsyncCallback callback, object asyncState) {
            SetCacheOptionsRequest inValue = new SetCacheOptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.CacheItem = CacheItem;
            inValue.Item = Item;
            return ((ReportingService2010Soap)(this)).BeginSetCacheOptions(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the cache-options write and returns the raw response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCacheOptionsResponse ReportingService2010Soap.EndSetCacheOptions(System.IAsyncResult result) {
            return base.Channel.EndSetCacheOptions(result);
        }
        
        /// <summary>
        /// Returns the header only; setting cache options produces no out values.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetCacheOptions(System.IAsyncResult result) {
            SetCacheOptionsResponse retVal = ((ReportingService2010Soap)(this)).EndSetCacheOptions(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// CacheItem is unboxed from index 2. SetCacheOptionsAsync always boxes a bool there, but a
        /// null or non-bool entry would throw here, unlike the reference-type casts, which accept
        /// null.
        /// </summary>
        private System.IAsyncResult OnBeginSetCacheOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            bool CacheItem = ((bool)(inValues[2]));
            ExpirationDefinition Item = ((ExpirationDefinition)(inValues[3]));
            return this.BeginSetCacheOptions(TrustedUserHeader, ItemPath, CacheItem, Item, callback, asyncState);
        }
        
        /// <summary>
        /// One-element array holding the header for SetCacheOptionsCompletedEventArgs.
        /// </summary>
        private object[] OnEndSetCacheOptions(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndSetCacheOptions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetCacheOptionsCompleted, or does nothing when no handler is attached.
        /// </summary>
        private void OnSetCacheOptionsCompleted(object state) {
            if ((this.SetCacheOptionsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetCacheOptionsCompleted(this, new SetCacheOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the event-based call with a null user state.
        /// </summary>
        public void SetCacheOptionsAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, bool CacheItem, ExpirationDefinition Item) {
            this.SetCacheOptionsAsync(TrustedUserHeader, ItemPath, CacheItem, Item, null);
        }
        
        /// <summary>
        /// Caches its delegates on first use. The bool CacheItem is boxed into the array at index 2
        /// and the ExpirationDefinition at index 3.
        /// </summary>
        public void SetCacheOptionsAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, bool CacheItem, ExpirationDefinition Item, object userState) {
            if ((this.onBeginSetCacheOptionsDelegate == null)) {
                this.onBeginSetCacheOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginSetCacheOptions);
            }
            if ((this.onEndSetCacheOptionsDelegate == null)) {
                this.onEndSetCacheOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndSetCacheOptions);
            }
            if ((this.onSetCacheOptionsCompletedDelegate == null)) {
                this.onSetCacheOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCacheOptionsCompleted);
            }
            base.InvokeAsync(this.onBeginSetCacheOptionsDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        CacheItem,
                        Item}, this.onEndSetCacheOptionsDelegate, this.onSetCacheOptionsCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface member that sends a GetCacheOptionsRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCacheOptionsResponse ReportingService2010Soap.GetCacheOptions(GetCacheOptionsRequest request) {
            return base.Channel.GetCacheOptions(request);
        }
        
        /// <summary>
        /// Reads the cache flag and expiration definition back through out parameters, mirroring
        /// the parameter types of SetCacheOptions, and returns the header.
        /// </summary>
        public ServerInfoHeader GetCacheOptions(TrustedUserHeader TrustedUserHeader, string ItemPath, out bool CacheItem, out ExpirationDefinition Item) {
            GetCacheOptionsRequest inValue = new GetCacheOptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            GetCacheOptionsResponse retVal = ((ReportingService2010Soap)(this)).GetCacheOptions(inValue);
            CacheItem = retVal.CacheItem;
            Item = retVal.Item;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the cache-options read on the channel without waiting.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetCacheOptions(GetCacheOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCacheOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form taking header and path; the outputs come later from EndGetCacheOptions.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCacheOptions(TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState) {
            GetCacheOptionsRequest inValue = new GetCacheOptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            return ((ReportingService2010Soap)(this)).BeginGetCacheOptions(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the cache-options read, rethrowing any error from the exchange.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCacheOptionsResponse ReportingService2010Soap.EndGetCacheOptions(System.IAsyncResult result) {
            return base.Channel.EndGetCacheOptions(result);
        }
        
        /// <summary>
        /// Unpacks CacheItem and Item exactly as the blocking GetCacheOptions does.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetCacheOptions(System.IAsyncResult result, out bool CacheItem, out ExpirationDefinition Item) {
            GetCacheOptionsResponse retVal = ((ReportingService2010Soap)(this)).EndGetCacheOptions(result);
            CacheItem = retVal.CacheItem;
            Item = retVal.Item;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads the header from index 0 and the path from index 1 of the argument array and starts
        /// the cache-options read with them.
        /// </summary>
        private System.IAsyncResult OnBeginGetCacheOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            return this.BeginGetCacheOptions(TrustedUserHeader, ItemPath, callback, asyncState);
        }
    }
}
