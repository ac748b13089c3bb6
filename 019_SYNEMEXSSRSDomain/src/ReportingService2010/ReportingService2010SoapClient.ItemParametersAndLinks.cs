/*
 * Wraps Reporting Services SOAP operations for item parameters, parameter type and state lists,
 * report edit sessions and linked items, each offered in up to three calling styles over a WCF
 * channel. For each operation, an explicit interface member sends a request message object through
 * base.Channel. A public synchronous or Begin/End method packs loose arguments into that request
 * and unpacks the response into out parameters plus the returned ServerInfoHeader. An event-based
 * XAsync method drives the Begin/End pair through ClientBase.InvokeAsync, passing arguments in one
 * object array and results back in another, so positions in those arrays must stay in step between
 * the XAsync method and its OnBegin and OnEnd adapters. The delegates for that path are built on
 * first use and kept in fields for the life of the client.
 */
namespace SYNEMEX.SSRS.Domain.ReportingService2010
{
    public partial class ReportingService2010SoapClient
    {

        /// <summary>
        /// Begin adapter handed to InvokeAsync by SetItemParametersAsync. It unpacks that method's
        /// object array by position (0 header, 1 path, 2 parameters) and starts the Begin/End call.
        /// The casts throw InvalidCastException if the array ever stops matching this order or
        /// these types.
        /// </summary>
        private System.IAsyncResult OnBeginSetItemParameters(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            ItemParameter[] Parameters = ((ItemParameter[])(inValues[2]));
            return this.BeginSetItemParameters(TrustedUserHeader, ItemPath, Parameters, callback, asyncState);
        }

        /// <summary>
        /// End adapter that InvokeAsync calls once the reply is ready. The operation returns only a
        /// header, so the results array has a single slot. An exception thrown by
        /// EndSetItemParameters is caught by InvokeAsync and reported through e.Error rather than
        /// thrown to the original caller.
        /// </summary>
        private object[] OnEndSetItemParameters(System.IAsyncResult result)
        {
            ServerInfoHeader retVal = this.EndSetItemParameters(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Completion callback, posted through the SendOrPostCallback so it runs on the
        /// synchronization context InvokeAsync captured, such as a UI thread. It copies Results,
        /// Error, Cancelled and UserState from the generic args into the operation-specific event
        /// args.
        /// </summary>
        private void OnSetItemParametersCompleted(object state)
        {
            // If nobody has subscribed to SetItemParametersCompleted, the outcome is dropped
            // without notice, including any error.
            if ((this.SetItemParametersCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetItemParametersCompleted(this, new SetItemParametersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState, so handlers cannot tell overlapping
        /// calls apart by e.UserState.
        /// </summary>
        public void SetItemParametersAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, ItemParameter[] Parameters)
        {
            this.SetItemParametersAsync(TrustedUserHeader, ItemPath, Parameters, null);
        }

        /// <summary>
        /// Starts the call without blocking and reports back through SetItemParametersCompleted.
        /// userState rides through unchanged to e.UserState, which lets a caller match several
        /// pending calls to their completions.
        /// </summary>
        public void SetItemParametersAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, ItemParameter[] Parameters, object userState)
        {
            // The three delegates are created only when their field is still null, so later calls
            // reuse the same instances instead of allocating new ones each time.
            if ((this.onBeginSetItemParametersDelegate == null))
            {
                this.onBeginSetItemParametersDelegate = new BeginOperationDelegate(this.OnBeginSetItemParameters);
            }
            if ((this.onEndSetItemParametersDelegate == null))
            {
                this.onEndSetItemParametersDelegate = new EndOperationDelegate(this.OnEndSetItemParameters);
            }
            if ((this.onSetItemParametersCompletedDelegate == null))
            {
                this.onSetItemParametersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetItemParametersCompleted);
            }
            // The order of this array is the contract with OnBeginSetItemParameters, which reads
            // index 0 as the header, 1 as the path and 2 as the parameter array.
            this.InvokeAsync(this.onBeginSetItemParametersDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        Parameters}, this.onEndSetItemParametersDelegate, this.onSetItemParametersCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit implementation of the service contract member. EditorBrowsable Advanced hides
        /// it from IntelliSense by default. It passes the whole request message to base.Channel and
        /// returns the raw response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemParametersResponse ReportingService2010Soap.GetItemParameters(GetItemParametersRequest request)
        {
            return base.Channel.GetItemParameters(request);
        }

        /// <summary>
        /// Synchronous call. It fills a GetItemParametersRequest from the separate arguments and
        /// blocks until the response arrives. It hands back the parameter list through the out
        /// argument and returns the ServerInfoHeader from the response. Faults and transport errors
        /// from the channel call surface as exceptions here.
        /// </summary>
        public ServerInfoHeader GetItemParameters(
                    TrustedUserHeader TrustedUserHeader,
                    string ItemPath,
                    string HistoryID,
                    bool ForRendering,
                    ParameterValue[] Values,
                    DataSourceCredentials[] Credentials,
                    out ItemParameter[] Parameters)
        {
            GetItemParametersRequest inValue = new GetItemParametersRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.HistoryID = HistoryID;
            inValue.ForRendering = ForRendering;
            inValue.Values = Values;
            inValue.Credentials = Credentials;
            // The cast to ReportingService2010Soap is needed because the request-message overload
            // is implemented explicitly, so it cannot be reached through the class type. The same
            // pattern appears in every wrapper below.
            GetItemParametersResponse retVal = ((ReportingService2010Soap)(this)).GetItemParameters(inValue);
            // Parameters is assigned only after the channel call returns. If that call throws,
            // this assignment never happens.
            Parameters = retVal.Parameters;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Begin half of the APM pair on the channel. The IAsyncResult it returns must later go to
        /// EndGetItemParameters on this same client to collect the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetItemParameters(GetItemParametersRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetItemParameters(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the same request as the synchronous GetItemParameters but returns at once.
        /// callback fires when the reply is ready, and asyncState is exposed on the returned
        /// IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItemParameters(
                    TrustedUserHeader TrustedUserHeader,
                    string ItemPath,
                    string HistoryID,
                    bool ForRendering,
                    ParameterValue[] Values,
                    DataSourceCredentials[] Credentials,
                    System.AsyncCallback callback,
                    object asyncState)
        {
            GetItemParametersRequest inValue = new GetItemParametersRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.HistoryID = HistoryID;
            inValue.ForRendering = ForRendering;
            inValue.Values = Values;
            inValue.Credentials = Credentials;
            return ((ReportingService2010Soap)(this)).BeginGetItemParameters(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemParametersResponse ReportingService2010Soap.EndGetItemParameters(System.IAsyncResult result)
        {
            return base.Channel.EndGetItemParameters(result);
        }

        /// <summary>
        /// Completes a call started by BeginGetItemParameters. It blocks if the reply has not yet
        /// arrived, rethrows any fault from the call, and splits the response into the out
        /// Parameters array and the returned header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetItemParameters(System.IAsyncResult result, out ItemParameter[] Parameters)
        {
            GetItemParametersResponse retVal = ((ReportingService2010Soap)(this)).EndGetItemParameters(result);
            Parameters = retVal.Parameters;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Rebuilds the six typed arguments from the array packed by GetItemParametersAsync,
        /// reading them by position in the same order that method writes them.
        /// </summary>
        private System.IAsyncResult OnBeginGetItemParameters(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            string HistoryID = ((string)(inValues[2]));
            // ForRendering travels boxed in the object array, and this cast unboxes it.
            // GetItemParametersAsync always puts a bool at index 3, because its own parameter is a
            // bool.
            bool ForRendering = ((bool)(inValues[3]));
            ParameterValue[] Values = ((ParameterValue[])(inValues[4]));
            DataSourceCredentials[] Credentials = ((DataSourceCredentials[])(inValues[5]));
            return this.BeginGetItemParameters(TrustedUserHeader, ItemPath, HistoryID, ForRendering, Values, Credentials, callback, asyncState);
        }

        /// <summary>
        /// Results array order is Parameters at index 0 and the ServerInfoHeader at index 1.
        /// Anything that reads e.Results by index depends on that order, so reordering here changes
        /// which value each index holds.
        /// </summary>
        private object[] OnEndGetItemParameters(System.IAsyncResult result)
        {
            // GetDefaultValueForInitialization returns default(T), which is null for an array. The
            // out argument on the next line replaces it whether or not the server sent parameters.
            ItemParameter[] Parameters = this.GetDefaultValueForInitialization<ItemParameter[]>();
            ServerInfoHeader retVal = this.EndGetItemParameters(result, out Parameters);
            return new object[] {
                    Parameters,
                    retVal};
        }

        /// <summary>
        /// Wraps InvokeAsync's outcome in GetItemParametersCompletedEventArgs and raises the event
        /// only if a handler is attached. Otherwise the result and any error are discarded.
        /// </summary>
        private void OnGetItemParametersCompleted(object state)
        {
            if ((this.GetItemParametersCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetItemParametersCompleted(this, new GetItemParametersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without userState. It forwards null, so every completion from it carries a null
        /// e.UserState.
        /// </summary>
        public void GetItemParametersAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, string HistoryID, bool ForRendering, ParameterValue[] Values, DataSourceCredentials[] Credentials)
        {
            this.GetItemParametersAsync(TrustedUserHeader, ItemPath, HistoryID, ForRendering, Values, Credentials, null);
        }

        /// <summary>
        /// Event-based version of GetItemParameters. The three delegates are created once and
        /// cached. The six arguments are boxed into an array that OnBeginGetItemParameters unpacks
        /// on the way into BeginGetItemParameters.
        /// </summary>
        public void GetItemParametersAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, string HistoryID, bool ForRendering, ParameterValue[] Values, DataSourceCredentials[] Credentials, object userState)
        {
            if ((this.onBeginGetItemParametersDelegate == null))
            {
                this.onBeginGetItemParametersDelegate = new BeginOperationDelegate(this.OnBeginGetItemParameters);
            }
            if ((this.onEndGetItemParametersDelegate == null))
            {
                this.onEndGetItemParametersDelegate = new EndOperationDelegate(this.OnEndGetItemParameters);
            }
            if ((this.onGetItemParametersCompletedDelegate == null))
            {
                this.onGetItemParametersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItemParametersCompleted);
            }
            // Six-element array whose positions must match the indexes read in
            // OnBeginGetItemParameters. Inserting or reordering an argument here requires the same
            // change there.
            this.InvokeAsync(this.onBeginGetItemParametersDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        HistoryID,
                        ForRendering,
                        Values,
                        Credentials}, this.onEndGetItemParametersDelegate, this.onGetItemParametersCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit contract member for ListParameterTypes. It forwards the request message to the
        /// channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListParameterTypesResponse ReportingService2010Soap.ListParameterTypes(ListParameterTypesRequest request)
        {
            return base.Channel.ListParameterTypes(request);
        }

        /// <summary>
        /// Synchronous call whose only input is the header. The list of parameter type names comes
        /// back through the out array, and the response header is returned.
        /// </summary>
        public ServerInfoHeader ListParameterTypes(TrustedUserHeader TrustedUserHeader, out string[] ListParameterTypesResult)
        {
            ListParameterTypesRequest inValue = new ListParameterTypesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            // Blocks until the server replies, and throws if the call fails.
            ListParameterTypesResponse retVal = ((ReportingService2010Soap)(this)).ListParameterTypes(inValue);
            ListParameterTypesResult = retVal.ListParameterTypesResult;
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListParameterTypes(ListParameterTypesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginListParameterTypes(request, callback, asyncState);
        }

        /// <summary>
        /// Wraps the header in a ListParameterTypesRequest and starts the channel call without
        /// waiting. Pair it with EndListParameterTypes using the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListParameterTypes(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState)
        {
            ListParameterTypesRequest inValue = new ListParameterTypesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010Soap)(this)).BeginListParameterTypes(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListParameterTypesResponse ReportingService2010Soap.EndListParameterTypes(System.IAsyncResult result)
        {
            return base.Channel.EndListParameterTypes(result);
        }

        /// <summary>
        /// Finishes a BeginListParameterTypes call. It waits if needed, rethrows any fault, and
        /// splits the response into the out string array and the returned header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListParameterTypes(System.IAsyncResult result, out string[] ListParameterTypesResult)
        {
            ListParameterTypesResponse retVal = ((ReportingService2010Soap)(this)).EndListParameterTypes(result);
            ListParameterTypesResult = retVal.ListParameterTypesResult;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// The array built by ListParameterTypesAsync holds only the header, at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginListParameterTypes(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            return this.BeginListParameterTypes(TrustedUserHeader, callback, asyncState);
        }

        /// <summary>
        /// End adapter. Its results array holds the string array at index 0 and the header at index
        /// 1.
        /// </summary>
        private object[] OnEndListParameterTypes(System.IAsyncResult result)
        {
            // default(string[]) placeholder that the out argument of EndListParameterTypes
            // overwrites.
            string[] ListParameterTypesResult = this.GetDefaultValueForInitialization<string[]>();
            ServerInfoHeader retVal = this.EndListParameterTypes(result, out ListParameterTypesResult);
            return new object[] {
                    ListParameterTypesResult,
                    retVal};
        }

        /// <summary>
        /// Raises ListParameterTypesCompleted with the collected results when a handler is
        /// attached. Otherwise it does nothing.
        /// </summary>
        private void OnListParameterTypesCompleted(object state)
        {
            if ((this.ListParameterTypesCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ListParameterTypesCompleted(this, new ListParameterTypesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ListParameterTypesAsync(TrustedUserHeader TrustedUserHeader)
        {
            this.ListParameterTypesAsync(TrustedUserHeader, null);
        }

        /// <summary>
        /// Event-based ListParameterTypes. It lazily caches its three delegates and passes the
        /// header as a one-element array through InvokeAsync.
        /// </summary>
        public void ListParameterTypesAsync(TrustedUserHeader TrustedUserHeader, object userState)
        {
            if ((this.onBeginListParameterTypesDelegate == null))
            {
                this.onBeginListParameterTypesDelegate = new BeginOperationDelegate(this.OnBeginListParameterTypes);
            }
            if ((this.onEndListParameterTypesDelegate == null))
            {
                this.onEndListParameterTypesDelegate = new EndOperationDelegate(this.OnEndListParameterTypes);
            }
            if ((this.onListParameterTypesCompletedDelegate == null))
            {
                this.onListParameterTypesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListParameterTypesCompleted);
            }
            // Single-slot array. OnBeginListParameterTypes reads index 0 as the header.
            this.InvokeAsync(this.onBeginListParameterTypesDelegate, new object[] {
                        TrustedUserHeader}, this.onEndListParameterTypesDelegate, this.onListParameterTypesCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit contract member for ListParameterStates. It forwards the request message to the
        /// channel as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListParameterStatesResponse ReportingService2010Soap.ListParameterStates(ListParameterStatesRequest request)
        {
            return base.Channel.ListParameterStates(request);
        }

        /// <summary>
        /// Synchronous call, the same shape as ListParameterTypes: the header goes in, the state
        /// names come back through the out array, and the response header is returned.
        /// </summary>
        public ServerInfoHeader ListParameterStates(TrustedUserHeader TrustedUserHeader, out string[] ListParameterStatesResult)
        {
            ListParameterStatesRequest inValue = new ListParameterStatesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            ListParameterStatesResponse retVal = ((ReportingService2010Soap)(this)).ListParameterStates(inValue);
            ListParameterStatesResult = retVal.ListParameterStatesResult;
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListParameterStates(ListParameterStatesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginListParameterStates(request, callback, asyncState);
        }

        /// <summary>
        /// Puts the header into a ListParameterStatesRequest and starts the channel call. The
        /// returned IAsyncResult is what EndListParameterStates expects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListParameterStates(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState)
        {
            ListParameterStatesRequest inValue = new ListParameterStatesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010Soap)(this)).BeginListParameterStates(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListParameterStatesResponse ReportingService2010Soap.EndListParameterStates(System.IAsyncResult result)
        {
            return base.Channel.EndListParameterStates(result);
        }

        /// <summary>
        /// Waits for the reply to a BeginListParameterStates call, rethrows any fault, and unpacks
        /// the string array and header from the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListParameterStates(System.IAsyncResult result, out string[] ListParameterStatesResult)
        {
            ListParameterStatesResponse retVal = ((ReportingService2010Soap)(this)).EndListParameterStates(result);
            ListParameterStatesResult = retVal.ListParameterStatesResult;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Unpacks the header from index 0 of the array built by ListParameterStatesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginListParameterStates(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            return this.BeginListParameterStates(TrustedUserHeader, callback, asyncState);
        }

        /// <summary>
        /// Results array order: state names at index 0, header at index 1. The placeholder below is
        /// replaced by the out argument.
        /// </summary>
        private object[] OnEndListParameterStates(System.IAsyncResult result)
        {
            string[] ListParameterStatesResult = this.GetDefaultValueForInitialization<string[]>();
            ServerInfoHeader retVal = this.EndListParameterStates(result, out ListParameterStatesResult);
            return new object[] {
                    ListParameterStatesResult,
                    retVal};
        }

        /// <summary>
        /// Completion callback for the event-based path. With no handler attached, the results and
        /// any error are dropped.
        /// </summary>
        private void OnListParameterStatesCompleted(object state)
        {
            if ((this.ListParameterStatesCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ListParameterStatesCompleted(this, new ListParameterStatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ListParameterStatesAsync(TrustedUserHeader TrustedUserHeader)
        {
            this.ListParameterStatesAsync(TrustedUserHeader, null);
        }

        /// <summary>
        /// Event-based ListParameterStates. The delegates are created on first use and reused.
        /// userState flows to e.UserState.
        /// </summary>
        public void ListParameterStatesAsync(TrustedUserHeader TrustedUserHeader, object userState)
        {
            if ((this.onBeginListParameterStatesDelegate == null))
            {
                this.onBeginListParameterStatesDelegate = new BeginOperationDelegate(this.OnBeginListParameterStates);
            }
            if ((this.onEndListParameterStatesDelegate == null))
            {
                this.onEndListParameterStatesDelegate = new EndOperationDelegate(this.OnEndListParameterStates);
            }
            if ((this.onListParameterStatesCompletedDelegate == null))
            {
                this.onListParameterStatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListParameterStatesCompleted);
            }
            this.InvokeAsync(this.onBeginListParameterStatesDelegate, new object[] {
                        TrustedUserHeader}, this.onEndListParameterStatesDelegate, this.onListParameterStatesCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit contract member for CreateReportEditSession. It sends the request message over
        /// the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateReportEditSessionResponse ReportingService2010Soap.CreateReportEditSession(CreateReportEditSessionRequest request)
        {
            return base.Channel.CreateReportEditSession(request);
        }

        /// <summary>
        /// Sends a report name, a parent path and the definition bytes. The response supplies an
        /// edit session ID and any warnings through two out parameters, and the response header is
        /// returned. The Definition array reference is placed into the request directly.
        /// </summary>
        public ServerInfoHeader CreateReportEditSession(TrustedUserHeader TrustedUserHeader, string Report, string Parent, byte[] Definition, out string EditSessionID, out Warning[] Warnings)
        {
            CreateReportEditSessionRequest inValue = new CreateReportEditSessionRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Report = Report;
            inValue.Parent = Parent;
            inValue.Definition = Definition;
            // If the channel call throws, neither out parameter is assigned by this method.
            CreateReportEditSessionResponse retVal = ((ReportingService2010Soap)(this)).CreateReportEditSession(inValue);
            EditSessionID = retVal.EditSessionID;
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginCreateReportEditSession(CreateReportEditSessionRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateReportEditSession(request, callback, asyncState);
        }

        /// <summary>
        /// Begin form. It fills the same four request fields as the synchronous call and returns
        /// without waiting for the server.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateReportEditSession(TrustedUserHeader TrustedUserHeader, string Report, string Parent, byte[] Definition, System.AsyncCallback callback, object asyncState)
        {
            CreateReportEditSessionRequest inValue = new CreateReportEditSessionRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Report = Report;
            inValue.Parent = Parent;
            inValue.Definition = Definition;
            return ((ReportingService2010Soap)(this)).BeginCreateReportEditSession(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateReportEditSessionResponse ReportingService2010Soap.EndCreateReportEditSession(System.IAsyncResult result)
        {
            return base.Channel.EndCreateReportEditSession(result);
        }

        /// <summary>
        /// Completes a BeginCreateReportEditSession call. It rethrows any fault, then copies the
        /// session ID and warnings into the two out parameters and returns the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateReportEditSession(System.IAsyncResult result, out string EditSessionID, out Warning[] Warnings)
        {
            CreateReportEditSessionResponse retVal = ((ReportingService2010Soap)(this)).EndCreateReportEditSession(result);
            EditSessionID = retVal.EditSessionID;
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Reads four positions from the array built by CreateReportEditSessionAsync: header,
        /// report name, parent path, definition bytes.
        /// </summary>
        private System.IAsyncResult OnBeginCreateReportEditSession(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string Report = ((string)(inValues[1]));
            string Parent = ((string)(inValues[2]));
            // The definition bytes come out of the object array as the same reference that was put
            // in.
            byte[] Definition = ((byte[])(inValues[3]));
            return this.BeginCreateReportEditSession(TrustedUserHeader, Report, Parent, Definition, callback, asyncState);
        }

        /// <summary>
        /// Three-slot result: session ID at index 0, warnings at index 1, header at index 2. Code
        /// reading e.Results by index relies on this order.
        /// </summary>
        private object[] OnEndCreateReportEditSession(System.IAsyncResult result)
        {
            // Both locals start as default(T), which is null here. EndCreateReportEditSession
            // overwrites both through its out parameters.
            string EditSessionID = this.GetDefaultValueForInitialization<string>();
            Warning[] Warnings = this.GetDefaultValueForInitialization<Warning[]>();
            ServerInfoHeader retVal = this.EndCreateReportEditSession(result, out EditSessionID, out Warnings);
            return new object[] {
                    EditSessionID,
                    Warnings,
                    retVal};
        }

        /// <summary>
        /// Raises CreateReportEditSessionCompleted on the captured context when a handler exists.
        /// Otherwise the session ID and warnings are lost.
        /// </summary>
        private void OnCreateReportEditSessionCompleted(object state)
        {
            if ((this.CreateReportEditSessionCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateReportEditSessionCompleted(this, new CreateReportEditSessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CreateReportEditSessionAsync(TrustedUserHeader TrustedUserHeader, string Report, string Parent, byte[] Definition)
        {
            this.CreateReportEditSessionAsync(TrustedUserHeader, Report, Parent, Definition, null);
        }

        /// <summary>
        /// Event-based CreateReportEditSession. The delegate fields are filled on first use, and
        /// the four arguments are boxed into an array for InvokeAsync.
        /// </summary>
        public void CreateReportEditSessionAsync(TrustedUserHeader TrustedUserHeader, string Report, string Parent, byte[] Definition, object userState)
        {
            if ((this.onBeginCreateReportEditSessionDelegate == null))
            {
                this.onBeginCreateReportEditSessionDelegate = new BeginOperationDelegate(this.OnBeginCreateReportEditSession);
            }
            if ((this.onEndCreateReportEditSessionDelegate == null))
            {
                this.onEndCreateReportEditSessionDelegate = new EndOperationDelegate(this.OnEndCreateReportEditSession);
            }
            if ((this.onCreateReportEditSessionCompletedDelegate == null))
            {
                this.onCreateReportEditSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateReportEditSessionCompleted);
            }
            // Positions 0 to 3 here must match the casts in OnBeginCreateReportEditSession.
            this.InvokeAsync(this.onBeginCreateReportEditSessionDelegate, new object[] {
                        TrustedUserHeader,
                        Report,
                        Parent,
                        Definition}, this.onEndCreateReportEditSessionDelegate, this.onCreateReportEditSessionCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit contract member for CreateLinkedItem. It forwards the request message to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateLinkedItemResponse ReportingService2010Soap.CreateLinkedItem(CreateLinkedItemRequest request)
        {
            return base.Channel.CreateLinkedItem(request);
        }

        /// <summary>
        /// Sends the item path, parent, link and properties. The response carries nothing the
        /// wrapper reads besides the header, so only the header is returned and there are no out
        /// parameters.
        /// </summary>
        public ServerInfoHeader CreateLinkedItem(TrustedUserHeader TrustedUserHeader, string ItemPath, string Parent, string Link, Property[] Properties)
        {
            CreateLinkedItemRequest inValue = new CreateLinkedItemRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Parent = Parent;
            inValue.Link = Link;
            inValue.Properties = Properties;
            CreateLinkedItemResponse retVal = ((ReportingService2010Soap)(this)).CreateLinkedItem(inValue);
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginCreateLinkedItem(CreateLinkedItemRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateLinkedItem(request, callback, asyncState);
        }

        /// <summary>
        /// Begin form of CreateLinkedItem. It fills the same five request fields and starts the
        /// call without blocking.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateLinkedItem(TrustedUserHeader TrustedUserHeader, string ItemPath, string Parent, string Link, Property[] Properties, System.AsyncCallback callback, object asyncState)
        {
            CreateLinkedItemRequest inValue = new CreateLinkedItemRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Parent = Parent;
            inValue.Link = Link;
            inValue.Properties = Properties;
            return ((ReportingService2010Soap)(this)).BeginCreateLinkedItem(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateLinkedItemResponse ReportingService2010Soap.EndCreateLinkedItem(System.IAsyncResult result)
        {
            return base.Channel.EndCreateLinkedItem(result);
        }

        /// <summary>
        /// Ends a BeginCreateLinkedItem call. The header is the only value taken from the response,
        /// and any fault is rethrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateLinkedItem(System.IAsyncResult result)
        {
            CreateLinkedItemResponse retVal = ((ReportingService2010Soap)(this)).EndCreateLinkedItem(result);
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Unpacks five positions in the order CreateLinkedItemAsync packs them: header, item path,
        /// parent, link, properties.
        /// </summary>
        private System.IAsyncResult OnBeginCreateLinkedItem(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            string Parent = ((string)(inValues[2]));
            string Link = ((string)(inValues[3]));
            Property[] Properties = ((Property[])(inValues[4]));
            return this.BeginCreateLinkedItem(TrustedUserHeader, ItemPath, Parent, Link, Properties, callback, asyncState);
        }

        /// <summary>
        /// The results array has one slot, holding the header.
        /// </summary>
        private object[] OnEndCreateLinkedItem(System.IAsyncResult result)
        {
            ServerInfoHeader retVal = this.EndCreateLinkedItem(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Hands the outcome to CreateLinkedItemCompleted subscribers. If there are none, it is
        /// dropped.
        /// </summary>
        private void OnCreateLinkedItemCompleted(object state)
        {
            if ((this.CreateLinkedItemCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateLinkedItemCompleted(this, new CreateLinkedItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CreateLinkedItemAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, string Parent, string Link, Property[] Properties)
        {
            this.CreateLinkedItemAsync(TrustedUserHeader, ItemPath, Parent, Link, Properties, null);
        }

        /// <summary>
        /// Event-based CreateLinkedItem. It caches delegates on first use and routes the five
        /// arguments through InvokeAsync.
        /// </summary>
        public void CreateLinkedItemAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, string Parent, string Link, Property[] Properties, object userState)
        {
            if ((this.onBeginCreateLinkedItemDelegate == null))
            {
                this.onBeginCreateLinkedItemDelegate = new BeginOperationDelegate(this.OnBeginCreateLinkedItem);
            }
            if ((this.onEndCreateLinkedItemDelegate == null))
            {
                this.onEndCreateLinkedItemDelegate = new EndOperationDelegate(this.OnEndCreateLinkedItem);
            }
            if ((this.onCreateLinkedItemCompletedDelegate == null))
            {
                this.onCreateLinkedItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateLinkedItemCompleted);
            }
            this.InvokeAsync(this.onBeginCreateLinkedItemDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        Parent,
                        Link,
                        Properties}, this.onEndCreateLinkedItemDelegate, this.onCreateLinkedItemCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit contract member for SetItemLink. It forwards the request message to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetItemLinkResponse ReportingService2010Soap.SetItemLink(SetItemLinkRequest request)
        {
            return base.Channel.SetItemLink(request);
        }

        /// <summary>
        /// Sends the item path and the link for that item. Only the response header is returned,
        /// and a failed call surfaces as an exception from the channel.
        /// </summary>
        public ServerInfoHeader SetItemLink(TrustedUserHeader TrustedUserHeader, string ItemPath, string Link)
        {
            SetItemLinkRequest inValue = new SetItemLinkRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Link = Link;
            SetItemLinkResponse retVal = ((ReportingService2010Soap)(this)).SetItemLink(inValue);
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginSetItemLink(SetItemLinkRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetItemLink(request, callback, asyncState);
        }

        /// <summary>
        /// Begin form of SetItemLink. It packs the same three request fields and returns an
        /// IAsyncResult for EndSetItemLink.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetItemLink(TrustedUserHeader TrustedUserHeader, string ItemPath, string Link, System.AsyncCallback callback, object asyncState)
        {
            SetItemLinkRequest inValue = new SetItemLinkRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Link = Link;
            return ((ReportingService2010Soap)(this)).BeginSetItemLink(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetItemLinkResponse ReportingService2010Soap.EndSetItemLink(System.IAsyncResult result)
        {
            return base.Channel.EndSetItemLink(result);
        }

        /// <summary>
        /// Waits for a BeginSetItemLink call to finish, rethrows any fault, and returns the header.
        /// There is no other payload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetItemLink(System.IAsyncResult result)
        {
            SetItemLinkResponse retVal = ((ReportingService2010Soap)(this)).EndSetItemLink(result);
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Reads header, item path and link from indexes 0, 1 and 2 of the array built by
        /// SetItemLinkAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetItemLink(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            string Link = ((string)(inValues[2]));
            return this.BeginSetItemLink(TrustedUserHeader, ItemPath, Link, callback, asyncState);
        }

        /// <summary>
        /// The results array has one slot, holding the header from EndSetItemLink.
        /// </summary>
        private object[] OnEndSetItemLink(System.IAsyncResult result)
        {
            ServerInfoHeader retVal = this.EndSetItemLink(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises SetItemLinkCompleted with the outcome if a handler is attached. Otherwise the
        /// result and any error are discarded.
        /// </summary>
        private void OnSetItemLinkCompleted(object state)
        {
            if ((this.SetItemLinkCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetItemLinkCompleted(this, new SetItemLinkCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetItemLinkAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, string Link)
        {
            this.SetItemLinkAsync(TrustedUserHeader, ItemPath, Link, null);
        }

        /// <summary>
        /// Event-based SetItemLink. The three delegates are created once, and userState is carried
        /// through to e.UserState.
        /// </summary>
        public void SetItemLinkAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, string Link, object userState)
        {
            if ((this.onBeginSetItemLinkDelegate == null))
            {
                this.onBeginSetItemLinkDelegate = new BeginOperationDelegate(this.OnBeginSetItemLink);
            }
            if ((this.onEndSetItemLinkDelegate == null))
            {
                this.onEndSetItemLinkDelegate = new EndOperationDelegate(this.OnEndSetItemLink);
            }
            if ((this.onSetItemLinkCompletedDelegate == null))
            {
                this.onSetItemLinkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetItemLinkCompleted);
            }
            // Array positions must match the casts in OnBeginSetItemLink.
            this.InvokeAsync(this.onBeginSetItemLinkDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        Link}, this.onEndSetItemLinkDelegate, this.onSetItemLinkCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit contract member for GetItemLink. It forwards the request message to the channel
        /// and returns the raw response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemLinkResponse ReportingService2010Soap.GetItemLink(GetItemLinkRequest request)
        {
            return base.Channel.GetItemLink(request);
        }

    }
}
