/*
 * Wraps several SOAP operations of the reporting service contract for one partial piece of the
 * generated WCF client: finishing the asynchronous FindItems call, plus ListParents, CreateFolder,
 * SetProperties, GetProperties, SetItemReferences, GetItemReferences and the start of
 * ListItemTypes. Each operation comes in up to three call styles that end at the same channel
 * method: a blocking call, a Begin/End pair, and an event-based XxxAsync method. The public
 * wrappers take loose arguments, pack them into a request object, and pass it to an explicit
 * interface implementation that forwards to base.Channel. Responses are unpacked so that
 * ServerInfoHeader is returned and any payload comes back as an out parameter. For the event-based
 * style, InvokeAsync in ClientBase drives the OnBegin, OnEnd and OnCompleted helpers in that
 * order, passing positional object arrays between them.
 */
namespace SYNEMEX.SSRS.Domain.ReportingService2010 {


    public partial class ReportingService2010SoapClient : System.ServiceModel.ClientBase<ReportingService2010Soap>, ReportingService2010Soap {

        /// <summary>
        /// End step used by InvokeAsync for FindItemsAsync: completes the channel call and boxes
        /// the unpacked response into the array that later reaches FindItemsCompleted as e.Results.
        /// </summary>
        private object[] OnEndFindItems(System.IAsyncResult result) {
            // GetDefaultValueForInitialization returns default(T), here null. The out argument
            // below always overwrites it. If EndFindItems throws, this method exits with the
            // exception, InvokeAsync stores it as e.Error, and no array is returned.
            CatalogItem[] items = this.GetDefaultValueForInitialization<CatalogItem[]>();
            ServerInfoHeader retVal = this.EndFindItems(result, out items);
            // Position matters: the item array is element 0 and the server header is element 1,
            // and FindItemsCompletedEventArgs receives them in that order through e.Results.
            return new object[] {
                    items,
                    retVal};
        }

        /// <summary>
        /// Completion step that InvokeAsync posts to the synchronization context captured when
        /// FindItemsAsync was called, so handlers run there (for example, on a UI thread) and not
        /// on the I/O thread.
        /// </summary>
        private void OnFindItemsCompleted(object state) {
            // With no subscriber the results, including any error, are dropped without notice; an
            // error from a call nobody listens to is never rethrown.
            if ((this.FindItemsCompleted != null)) {
                // InvokeAsync always hands this callback an InvokeAsyncCompletedEventArgs, which
                // carries the OnEndFindItems array, the caught exception if any, the cancelled
                // flag and the caller's userState.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FindItemsCompleted(this, new FindItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that starts the same operation with a null userState, so handlers
        /// cannot tell concurrent calls apart by state.
        /// </summary>
        public void FindItemsAsync(TrustedUserHeader TrustedUserHeader, string Folder, BooleanOperatorEnum BooleanOperator, Property[] SearchOptions, SearchCondition[] SearchConditions) {
            this.FindItemsAsync(TrustedUserHeader, Folder, BooleanOperator, SearchOptions, SearchConditions, null);
        }

        /// <summary>
        /// Event-based entry point: returns at once and reports through FindItemsCompleted. The
        /// three helper delegates are created on the first call and reused afterwards, so repeated
        /// calls allocate only the argument array.
        /// </summary>
        public void FindItemsAsync(TrustedUserHeader TrustedUserHeader, string Folder, BooleanOperatorEnum BooleanOperator, Property[] SearchOptions, SearchCondition[] SearchConditions, object userState) {
            if ((this.onBeginFindItemsDelegate == null)) {
                this.onBeginFindItemsDelegate = new BeginOperationDelegate(this.OnBeginFindItems);
            }
            if ((this.onEndFindItemsDelegate == null)) {
                this.onEndFindItemsDelegate = new EndOperationDelegate(this.OnEndFindItems);
            }
            if ((this.onFindItemsCompletedDelegate == null)) {
                this.onFindItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindItemsCompleted);
            }
            // The five arguments travel as a positional array to the begin delegate's inValues;
            // userState is passed through unchanged and comes back on the completed event.
            base.InvokeAsync(this.onBeginFindItemsDelegate, new object[] {
                        TrustedUserHeader,
                        Folder,
                        BooleanOperator,
                        SearchOptions,
                        SearchConditions}, this.onEndFindItemsDelegate, this.onFindItemsCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface implementation, also hidden from IntelliSense by the Advanced
        /// attribute. It is the single point where a ListParents request object reaches the
        /// channel, and the typed overloads below all funnel through it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListParentsResponse ReportingService2010Soap.ListParents(ListParentsRequest request) {
            return base.Channel.ListParents(request);
        }

        /// <summary>
        /// Blocking form: builds the request from the two arguments, sends it, and splits the
        /// response into the out array and the returned header. The caller's thread waits for the
        /// whole round trip.
        /// </summary>
        public ServerInfoHeader ListParents(TrustedUserHeader TrustedUserHeader, string ItemPath, out CatalogItem[] ListParentsResult) {
            ListParentsRequest inValue = new ListParentsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            // The cast to the interface is needed because an explicit implementation can only be
            // called through the interface type; calling ListParents on this without it would pick
            // this same overload and recurse.
            ListParentsResponse retVal = ((ReportingService2010Soap)(this)).ListParents(inValue);
            // The array is taken as the response holds it; if the response carries no parents
            // element, the caller gets null rather than an empty array.
            ListParentsResult = retVal.ListParentsResult;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Explicit asynchronous start that hands the request, callback and state straight to the
        /// channel's Begin method, which follows the IAsyncResult pattern.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListParents(ListParentsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListParents(request, callback, asyncState);
        }

        /// <summary>
        /// Begin half of the classic async pattern: packs the arguments like the blocking form and
        /// returns an IAsyncResult. The caller must pass that same object to EndListParents to get
        /// the result or any fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListParents(TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState) {
            ListParentsRequest inValue = new ListParentsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            return ((ReportingService2010Soap)(this)).BeginListParents(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End counterpart that returns the raw response object; a fault from the server
        /// surfaces here as an exception, not at Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListParentsResponse ReportingService2010Soap.EndListParents(System.IAsyncResult result) {
            return base.Channel.EndListParents(result);
        }

        /// <summary>
        /// Unpacks the raw response the same way as the blocking form, so both styles give the same
        /// out array and header for the same server reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListParents(System.IAsyncResult result, out CatalogItem[] ListParentsResult) {
            ListParentsResponse retVal = ((ReportingService2010Soap)(this)).EndListParents(result);
            ListParentsResult = retVal.ListParentsResult;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Adapter used by InvokeAsync: it reads the positional array built in ListParentsAsync.
        /// For example, ListParentsAsync(h, "/Sales", s) yields inValues {h, "/Sales"}, so index 0
        /// is cast back to the header and index 1 to the path.
        /// </summary>
        private System.IAsyncResult OnBeginListParents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string itemPath = ((string)(inValues[1]));
            return this.BeginListParents(trustedUserHeader, itemPath, callback, asyncState);
        }

        /// <summary>
        /// Shapes the End result for ListParentsCompleted: element 0 is the parents array and
        /// element 1 is the server header.
        /// </summary>
        private object[] OnEndListParents(System.IAsyncResult result) {
            CatalogItem[] listParentsResult = this.GetDefaultValueForInitialization<CatalogItem[]>();
            ServerInfoHeader retVal = this.EndListParents(result, out listParentsResult);
            return new object[] {
                    listParentsResult,
                    retVal};
        }

        /// <summary>
        /// Runs on the captured synchronization context once the call finishes or fails, and wraps
        /// the generic completion data in the typed event args only when someone is subscribed.
        /// </summary>
        private void OnListParentsCompleted(object state) {
            if ((this.ListParentsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ListParentsCompleted(this, new ListParentsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Shorthand for the event-based call with a null userState.
        /// </summary>
        public void ListParentsAsync(TrustedUserHeader TrustedUserHeader, string ItemPath) {
            this.ListParentsAsync(TrustedUserHeader, ItemPath, null);
        }

        /// <summary>
        /// Starts ListParents without blocking. The caller subscribes to ListParentsCompleted
        /// before calling and reads the outcome from the event args, checking Error before using
        /// the results.
        /// </summary>
        public void ListParentsAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            if ((this.onBeginListParentsDelegate == null)) {
                this.onBeginListParentsDelegate = new BeginOperationDelegate(this.OnBeginListParents);
            }
            if ((this.onEndListParentsDelegate == null)) {
                this.onEndListParentsDelegate = new EndOperationDelegate(this.OnEndListParents);
            }
            if ((this.onListParentsCompletedDelegate == null)) {
                this.onListParentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListParentsCompleted);
            }
            // Order of this array must match the indices read in OnBeginListParents: header at 0,
            // item path at 1. Swapping them would make the casts there throw an
            // InvalidCastException inside the begin step.
            base.InvokeAsync(this.onBeginListParentsDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndListParentsDelegate, this.onListParentsCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit channel forwarder for CreateFolder; the typed overloads reach it only through
        /// an interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateFolderResponse ReportingService2010Soap.CreateFolder(CreateFolderRequest request) {
            return base.Channel.CreateFolder(request);
        }

        /// <summary>
        /// Blocking folder creation: Folder and Parent are sent as separate strings and Properties
        /// as given (null included). The CatalogItem the server returns for the new item comes back
        /// through ItemInfo.
        /// </summary>
        public ServerInfoHeader CreateFolder(TrustedUserHeader TrustedUserHeader, string Folder, string Parent, Property[] Properties, out CatalogItem ItemInfo) {
            CreateFolderRequest inValue = new CreateFolderRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Folder = Folder;
            inValue.Parent = Parent;
            inValue.Properties = Properties;
            CreateFolderResponse retVal = ((ReportingService2010Soap)(this)).CreateFolder(inValue);
            ItemInfo = retVal.ItemInfo;
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginCreateFolder(CreateFolderRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateFolder(request, callback, asyncState);
        }

        /// <summary>
        /// Begins CreateFolder with the same four request fields as the blocking form; the result
        /// is read later through EndCreateFolder with the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateFolder(TrustedUserHeader TrustedUserHeader, string Folder, string Parent, Property[] Properties, System.AsyncCallback callback, object asyncState) {
            CreateFolderRequest inValue = new CreateFolderRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Folder = Folder;
            inValue.Parent = Parent;
            inValue.Properties = Properties;
            return ((ReportingService2010Soap)(this)).BeginCreateFolder(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateFolderResponse ReportingService2010Soap.EndCreateFolder(System.IAsyncResult result) {
            return base.Channel.EndCreateFolder(result);
        }

        /// <summary>
        /// Finishes CreateFolder and unpacks the single CatalogItem into ItemInfo. A server-side
        /// failure such as a rejected name arrives here as an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateFolder(System.IAsyncResult result, out CatalogItem ItemInfo) {
            CreateFolderResponse retVal = ((ReportingService2010Soap)(this)).EndCreateFolder(result);
            ItemInfo = retVal.ItemInfo;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Four positional inputs: header at 0, folder name at 1, parent at 2, properties at 3.
        /// This is the order CreateFolderAsync builds, so the two must change together.
        /// </summary>
        private System.IAsyncResult OnBeginCreateFolder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string folder = ((string)(inValues[1]));
            string parent = ((string)(inValues[2]));
            Property[] properties = ((Property[])(inValues[3]));
            return this.BeginCreateFolder(trustedUserHeader, folder, parent, properties, callback, asyncState);
        }

        /// <summary>
        /// Returns the created item at index 0 and the server header at index 1 for
        /// CreateFolderCompletedEventArgs.
        /// </summary>
        private object[] OnEndCreateFolder(System.IAsyncResult result) {
            CatalogItem itemInfo = this.GetDefaultValueForInitialization<CatalogItem>();
            ServerInfoHeader retVal = this.EndCreateFolder(result, out itemInfo);
            return new object[] {
                    itemInfo,
                    retVal};
        }

        /// <summary>
        /// Raises CreateFolderCompleted on the captured context; with no handler the created item
        /// info is discarded.
        /// </summary>
        private void OnCreateFolderCompleted(object state) {
            if ((this.CreateFolderCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateFolderCompleted(this, new CreateFolderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CreateFolderAsync(TrustedUserHeader TrustedUserHeader, string Folder, string Parent, Property[] Properties) {
            this.CreateFolderAsync(TrustedUserHeader, Folder, Parent, Properties, null);
        }

        /// <summary>
        /// Event-based CreateFolder; delegates are cached on first use, and each call still gets
        /// its own argument array and userState.
        /// </summary>
        public void CreateFolderAsync(TrustedUserHeader TrustedUserHeader, string Folder, string Parent, Property[] Properties, object userState) {
            if ((this.onBeginCreateFolderDelegate == null)) {
                this.onBeginCreateFolderDelegate = new BeginOperationDelegate(this.OnBeginCreateFolder);
            }
            if ((this.onEndCreateFolderDelegate == null)) {
                this.onEndCreateFolderDelegate = new EndOperationDelegate(this.OnEndCreateFolder);
            }
            if ((this.onCreateFolderCompletedDelegate == null)) {
                this.onCreateFolderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateFolderCompleted);
            }
            // Any reordering here has to be mirrored in OnBeginCreateFolder, since the two strings
            // at 1 and 2 have the same type and a swap would not fail a cast; it would silently
            // exchange folder name and parent.
            base.InvokeAsync(this.onBeginCreateFolderDelegate, new object[] {
                        TrustedUserHeader,
                        Folder,
                        Parent,
                        Properties}, this.onEndCreateFolderDelegate, this.onCreateFolderCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit forwarder for SetProperties, which has no payload in its response apart from
        /// the server header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetPropertiesResponse ReportingService2010Soap.SetProperties(SetPropertiesRequest request) {
            return base.Channel.SetProperties(request);
        }

        /// <summary>
        /// Blocking update: sends the path and property array and returns only the server header,
        /// because the response carries no other data here.
        /// </summary>
        public ServerInfoHeader SetProperties(TrustedUserHeader TrustedUserHeader, string ItemPath, Property[] Properties) {
            SetPropertiesRequest inValue = new SetPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Properties = Properties;
            SetPropertiesResponse retVal = ((ReportingService2010Soap)(this)).SetProperties(inValue);
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginSetProperties(SetPropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetProperties(request, callback, asyncState);
        }

        /// <summary>
        /// Begin form of SetProperties; the matching EndSetProperties must be called to observe
        /// whether the update failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetProperties(TrustedUserHeader TrustedUserHeader, string ItemPath, Property[] Properties, System.AsyncCallback callback, object asyncState) {
            SetPropertiesRequest inValue = new SetPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Properties = Properties;
            return ((ReportingService2010Soap)(this)).BeginSetProperties(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetPropertiesResponse ReportingService2010Soap.EndSetProperties(System.IAsyncResult result) {
            return base.Channel.EndSetProperties(result);
        }

        /// <summary>
        /// No out parameter: success is signalled by returning without an exception, and the header
        /// is the only value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetProperties(System.IAsyncResult result) {
            SetPropertiesResponse retVal = ((ReportingService2010Soap)(this)).EndSetProperties(result);
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Rebuilds the three typed arguments from positions 0 to 2 of the array that
        /// SetPropertiesAsync creates.
        /// </summary>
        private System.IAsyncResult OnBeginSetProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string itemPath = ((string)(inValues[1]));
            Property[] properties = ((Property[])(inValues[2]));
            return this.BeginSetProperties(trustedUserHeader, itemPath, properties, callback, asyncState);
        }

        /// <summary>
        /// One-element result array, because SetProperties has no payload: index 0 holds the server
        /// header, unlike the two-element arrays of the operations that return data.
        /// </summary>
        private object[] OnEndSetProperties(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndSetProperties(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises SetPropertiesCompleted; a handler should check Error, because that is the only
        /// place a failed update shows up in the event-based style.
        /// </summary>
        private void OnSetPropertiesCompleted(object state) {
            if ((this.SetPropertiesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetPropertiesCompleted(this, new SetPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetPropertiesAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, Property[] Properties) {
            this.SetPropertiesAsync(TrustedUserHeader, ItemPath, Properties, null);
        }

        /// <summary>
        /// Event-based SetProperties using the same lazy delegate caching as the other XxxAsync
        /// methods.
        /// </summary>
        public void SetPropertiesAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, Property[] Properties, object userState) {
            if ((this.onBeginSetPropertiesDelegate == null)) {
                this.onBeginSetPropertiesDelegate = new BeginOperationDelegate(this.OnBeginSetProperties);
            }
            if ((this.onEndSetPropertiesDelegate == null)) {
                this.onEndSetPropertiesDelegate = new EndOperationDelegate(this.OnEndSetProperties);
            }
            if ((this.onSetPropertiesCompletedDelegate == null)) {
                this.onSetPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPropertiesCompleted);
            }
            base.InvokeAsync(this.onBeginSetPropertiesDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        Properties}, this.onEndSetPropertiesDelegate, this.onSetPropertiesCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit forwarder for GetProperties, the only operation in this group whose request
        /// also carries an ItemNamespaceHeader.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPropertiesResponse ReportingService2010Soap.GetProperties(GetPropertiesRequest request) {
            return base.Channel.GetProperties(request);
        }

        /// <summary>
        /// Blocking read: ItemNamespaceHeader and TrustedUserHeader are both placed on the request,
        /// the Properties array is sent as given, and whatever the response holds in Values is
        /// handed back through the out parameter.
        /// </summary>
        public ServerInfoHeader GetProperties(ItemNamespaceHeader ItemNamespaceHeader, TrustedUserHeader TrustedUserHeader, string ItemPath, Property[] Properties, out Property[] Values) {
            GetPropertiesRequest inValue = new GetPropertiesRequest();
            inValue.ItemNamespaceHeader = ItemNamespaceHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Properties = Properties;
            GetPropertiesResponse retVal = ((ReportingService2010Soap)(this)).GetProperties(inValue);
            Values = retVal.Values;
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetProperties(GetPropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProperties(request, callback, asyncState);
        }

        /// <summary>
        /// Begin form with the same two headers; argument order differs from the other operations
        /// because the namespace header comes first.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetProperties(ItemNamespaceHeader ItemNamespaceHeader, TrustedUserHeader TrustedUserHeader, string ItemPath, Property[] Properties, System.AsyncCallback callback, object asyncState) {
            GetPropertiesRequest inValue = new GetPropertiesRequest();
            inValue.ItemNamespaceHeader = ItemNamespaceHeader;
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Properties = Properties;
            return ((ReportingService2010Soap)(this)).BeginGetProperties(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPropertiesResponse ReportingService2010Soap.EndGetProperties(System.IAsyncResult result) {
            return base.Channel.EndGetProperties(result);
        }

        /// <summary>
        /// Unpacks Values from the raw response; a null Values in the response reaches the caller
        /// as null.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetProperties(System.IAsyncResult result, out Property[] Values) {
            GetPropertiesResponse retVal = ((ReportingService2010Soap)(this)).EndGetProperties(result);
            Values = retVal.Values;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Because the namespace header occupies index 0, every other argument sits one slot later
        /// than in SetProperties: trusted header 1, path 2, properties 3.
        /// </summary>
        private System.IAsyncResult OnBeginGetProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ItemNamespaceHeader itemNamespaceHeader = ((ItemNamespaceHeader)(inValues[0]));
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[1]));
            string itemPath = ((string)(inValues[2]));
            Property[] properties = ((Property[])(inValues[3]));
            return this.BeginGetProperties(itemNamespaceHeader, trustedUserHeader, itemPath, properties, callback, asyncState);
        }

        /// <summary>
        /// Returns the values at index 0 and the header at index 1 for
        /// GetPropertiesCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetProperties(System.IAsyncResult result) {
            Property[] values = this.GetDefaultValueForInitialization<Property[]>();
            ServerInfoHeader retVal = this.EndGetProperties(result, out values);
            return new object[] {
                    values,
                    retVal};
        }

        /// <summary>
        /// Raises GetPropertiesCompleted on the captured context if a handler is attached.
        /// </summary>
        private void OnGetPropertiesCompleted(object state) {
            if ((this.GetPropertiesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPropertiesCompleted(this, new GetPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetPropertiesAsync(ItemNamespaceHeader ItemNamespaceHeader, TrustedUserHeader TrustedUserHeader, string ItemPath, Property[] Properties) {
            this.GetPropertiesAsync(ItemNamespaceHeader, TrustedUserHeader, ItemPath, Properties, null);
        }

        /// <summary>
        /// Event-based GetProperties; the four arguments are packed in the order
        /// OnBeginGetProperties reads them.
        /// </summary>
        public void GetPropertiesAsync(ItemNamespaceHeader ItemNamespaceHeader, TrustedUserHeader TrustedUserHeader, string ItemPath, Property[] Properties, object userState) {
            if ((this.onBeginGetPropertiesDelegate == null)) {
                this.onBeginGetPropertiesDelegate = new BeginOperationDelegate(this.OnBeginGetProperties);
            }
            if ((this.onEndGetPropertiesDelegate == null)) {
                this.onEndGetPropertiesDelegate = new EndOperationDelegate(this.OnEndGetProperties);
            }
            if ((this.onGetPropertiesCompletedDelegate == null)) {
                this.onGetPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPropertiesCompleted);
            }
            base.InvokeAsync(this.onBeginGetPropertiesDelegate, new object[] {
                        ItemNamespaceHeader,
                        TrustedUserHeader,
                        ItemPath,
                        Properties}, this.onEndGetPropertiesDelegate, this.onGetPropertiesCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit forwarder for SetItemReferences; like SetProperties, its response yields only a
        /// server header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetItemReferencesResponse ReportingService2010Soap.SetItemReferences(SetItemReferencesRequest request) {
            return base.Channel.SetItemReferences(request);
        }

        /// <summary>
        /// Blocking call that sends the item path and reference array; the result is only the
        /// server header, and failure shows up as an exception.
        /// </summary>
        public ServerInfoHeader SetItemReferences(TrustedUserHeader TrustedUserHeader, string ItemPath, ItemReference[] ItemReferences) {
            SetItemReferencesRequest inValue = new SetItemReferencesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.ItemReferences = ItemReferences;
            SetItemReferencesResponse retVal = ((ReportingService2010Soap)(this)).SetItemReferences(inValue);
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginSetItemReferences(SetItemReferencesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetItemReferences(request, callback, asyncState);
        }

        /// <summary>
        /// Begin form; the IAsyncResult must be passed to EndSetItemReferences to finish the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetItemReferences(TrustedUserHeader TrustedUserHeader, string ItemPath, ItemReference[] ItemReferences, System.AsyncCallback callback, object asyncState) {
            SetItemReferencesRequest inValue = new SetItemReferencesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.ItemReferences = ItemReferences;
            return ((ReportingService2010Soap)(this)).BeginSetItemReferences(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetItemReferencesResponse ReportingService2010Soap.EndSetItemReferences(System.IAsyncResult result) {
            return base.Channel.EndSetItemReferences(result);
        }

        /// <summary>
        /// Completes SetItemReferences and returns the header; there is no out payload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetItemReferences(System.IAsyncResult result) {
            SetItemReferencesResponse retVal = ((ReportingService2010Soap)(this)).EndSetItemReferences(result);
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Reads header, path and reference array from positions 0, 1 and 2, matching the array
        /// built in SetItemReferencesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetItemReferences(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string itemPath = ((string)(inValues[1]));
            ItemReference[] itemReferences = ((ItemReference[])(inValues[2]));
            return this.BeginSetItemReferences(trustedUserHeader, itemPath, itemReferences, callback, asyncState);
        }

        /// <summary>
        /// One-element array holding just the header, as with SetProperties.
        /// </summary>
        private object[] OnEndSetItemReferences(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndSetItemReferences(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises SetItemReferencesCompleted when subscribed; otherwise the outcome, including
        /// errors, is lost.
        /// </summary>
        private void OnSetItemReferencesCompleted(object state) {
            if ((this.SetItemReferencesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetItemReferencesCompleted(this, new SetItemReferencesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetItemReferencesAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, ItemReference[] ItemReferences) {
            this.SetItemReferencesAsync(TrustedUserHeader, ItemPath, ItemReferences, null);
        }

        /// <summary>
        /// Event-based SetItemReferences with cached delegates and per-call userState.
        /// </summary>
        public void SetItemReferencesAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, ItemReference[] ItemReferences, object userState) {
            if ((this.onBeginSetItemReferencesDelegate == null)) {
                this.onBeginSetItemReferencesDelegate = new BeginOperationDelegate(this.OnBeginSetItemReferences);
            }
            if ((this.onEndSetItemReferencesDelegate == null)) {
                this.onEndSetItemReferencesDelegate = new EndOperationDelegate(this.OnEndSetItemReferences);
            }
            if ((this.onSetItemReferencesCompletedDelegate == null)) {
                this.onSetItemReferencesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetItemReferencesCompleted);
            }
            base.InvokeAsync(this.onBeginSetItemReferencesDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        ItemReferences}, this.onEndSetItemReferencesDelegate, this.onSetItemReferencesCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit forwarder for GetItemReferences.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemReferencesResponse ReportingService2010Soap.GetItemReferences(GetItemReferencesRequest request) {
            return base.Channel.GetItemReferences(request);
        }

        /// <summary>
        /// Blocking read: ReferenceItemType is sent as a plain string with no checking in this
        /// class, and the returned ItemReferenceData array comes back through the out parameter.
        /// </summary>
        public ServerInfoHeader GetItemReferences(TrustedUserHeader TrustedUserHeader, string ItemPath, string ReferenceItemType, out ItemReferenceData[] ItemReferences) {
            GetItemReferencesRequest inValue = new GetItemReferencesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.ReferenceItemType = ReferenceItemType;
            GetItemReferencesResponse retVal = ((ReportingService2010Soap)(this)).GetItemReferences(inValue);
            ItemReferences = retVal.ItemReferences;
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetItemReferences(GetItemReferencesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetItemReferences(request, callback, asyncState);
        }

        /// <summary>
        /// Begin form carrying the same three request fields as the blocking call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItemReferences(TrustedUserHeader TrustedUserHeader, string ItemPath, string ReferenceItemType, System.AsyncCallback callback, object asyncState) {
            GetItemReferencesRequest inValue = new GetItemReferencesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.ReferenceItemType = ReferenceItemType;
            return ((ReportingService2010Soap)(this)).BeginGetItemReferences(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemReferencesResponse ReportingService2010Soap.EndGetItemReferences(System.IAsyncResult result) {
            return base.Channel.EndGetItemReferences(result);
        }

        /// <summary>
        /// Unpacks the ItemReferenceData array from the response, the same way the blocking form
        /// does.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetItemReferences(System.IAsyncResult result, out ItemReferenceData[] ItemReferences) {
            GetItemReferencesResponse retVal = ((ReportingService2010Soap)(this)).EndGetItemReferences(result);
            ItemReferences = retVal.ItemReferences;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Header at 0, path at 1, reference type at 2; both strings share a type, so swapping them
        /// in GetItemReferencesAsync would pass without a cast error and send the wrong values.
        /// </summary>
        private System.IAsyncResult OnBeginGetItemReferences(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string itemPath = ((string)(inValues[1]));
            string referenceItemType = ((string)(inValues[2]));
            return this.BeginGetItemReferences(trustedUserHeader, itemPath, referenceItemType, callback, asyncState);
        }

        /// <summary>
        /// Returns the reference data at index 0 and the header at index 1 for
        /// GetItemReferencesCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetItemReferences(System.IAsyncResult result) {
            ItemReferenceData[] itemReferences = this.GetDefaultValueForInitialization<ItemReferenceData[]>();
            ServerInfoHeader retVal = this.EndGetItemReferences(result, out itemReferences);
            return new object[] {
                    itemReferences,
                    retVal};
        }

        /// <summary>
        /// Raises GetItemReferencesCompleted on the synchronization context captured at the start
        /// of the call.
        /// </summary>
        private void OnGetItemReferencesCompleted(object state) {
            if ((this.GetItemReferencesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetItemReferencesCompleted(this, new GetItemReferencesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetItemReferencesAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, string ReferenceItemType) {
            this.GetItemReferencesAsync(TrustedUserHeader, ItemPath, ReferenceItemType, null);
        }

        /// <summary>
        /// Event-based GetItemReferences; the three inputs are packed in the order
        /// OnBeginGetItemReferences expects.
        /// </summary>
        public void GetItemReferencesAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, string ReferenceItemType, object userState) {
            if ((this.onBeginGetItemReferencesDelegate == null)) {
                this.onBeginGetItemReferencesDelegate = new BeginOperationDelegate(this.OnBeginGetItemReferences);
            }
            if ((this.onEndGetItemReferencesDelegate == null)) {
                this.onEndGetItemReferencesDelegate = new EndOperationDelegate(this.OnEndGetItemReferences);
            }
            if ((this.onGetItemReferencesCompletedDelegate == null)) {
                this.onGetItemReferencesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItemReferencesCompleted);
            }
            base.InvokeAsync(this.onBeginGetItemReferencesDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        ReferenceItemType}, this.onEndGetItemReferencesDelegate, this.onGetItemReferencesCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit forwarder for ListItemTypes, whose request holds only the trusted user header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListItemTypesResponse ReportingService2010Soap.ListItemTypes(ListItemTypesRequest request) {
            return base.Channel.ListItemTypes(request);
        }

        /// <summary>
        /// Blocking call with no item argument: the request carries just the header, and the type
        /// names come back as a string array through the out parameter.
        /// </summary>
        public ServerInfoHeader ListItemTypes(TrustedUserHeader TrustedUserHeader, out string[] ListItemTypesResult) {
            ListItemTypesRequest inValue = new ListItemTypesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            ListItemTypesResponse retVal = ((ReportingService2010Soap)(this)).ListItemTypes(inValue);
            ListItemTypesResult = retVal.ListItemTypesResult;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Explicit Begin that hands the request, callback and state straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListItemTypes(ListItemTypesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListItemTypes(request, callback, asyncState);
        }

        /// <summary>
        /// Begin form of ListItemTypes; it builds the one-field request and returns the channel's
        /// IAsyncResult for the caller to complete later.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListItemTypes(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            ListItemTypesRequest inValue = new ListItemTypesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010Soap)(this)).BeginListItemTypes(inValue, callback, asyncState);
        }
    }
}
