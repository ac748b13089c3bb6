/*
 * Wraps Reporting Services SOAP operations for subscriptions and data sources on the WCF client,
 * each offered in three call styles: blocking, Begin/End pairs, and event-based XxxAsync. Every
 * style funnels into an explicit interface member that forwards one request message object to
 * base.Channel, so the channel only ever sees request and response messages. The flat-parameter
 * methods build the request field by field, then unpack the response into out parameters and
 * always return the ServerInfoHeader. The XxxAsync methods cache three delegates per operation in
 * instance fields and hand an object[] of arguments to ClientBase.InvokeAsync. Array positions
 * must line up between the XxxAsync packer, the OnBegin unpacker, the OnEnd packer and the
 * completed event args.
 */
namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    using System.Data;
    
    
    public partial class ReportingService2010SoapClient : System.ServiceModel.ClientBase<ReportingService2010Soap>, ReportingService2010Soap {

        /// <summary>
        /// Blocking call: copies the header and path into a ListMySubscriptionsRequest and sends it
        /// through the interface member. It then splits the response so the subscription array
        /// comes back through the out parameter and ServerInfoHeader as the return value.
        /// </summary>
        public ServerInfoHeader ListMySubscriptions(TrustedUserHeader TrustedUserHeader, string ItemPathOrSiteURL, out Subscription[] SubscriptionItems) {
            ListMySubscriptionsRequest inValue = new ListMySubscriptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPathOrSiteURL = ItemPathOrSiteURL;
            // The cast is required because the request-taking overload is implemented explicitly
            // on the interface and cannot be reached through this class's own type. Any fault from
            // the channel surfaces here as an exception, before the out parameter is set.
            ListMySubscriptionsResponse retVal = ((ReportingService2010Soap)(this)).ListMySubscriptions(inValue);
            // No empty-array substitution happens here, so whatever the deserialized response
            // holds, null included, reaches the caller unchanged.
            SubscriptionItems = retVal.SubscriptionItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides this member from IntelliSense under default editor
        /// settings. It starts the APM call by handing the prebuilt request straight to the
        /// channel, which does the network work and invokes callback on completion.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListMySubscriptions(ListMySubscriptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListMySubscriptions(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListMySubscriptions(TrustedUserHeader TrustedUserHeader, string ItemPathOrSiteURL, System.AsyncCallback callback, object asyncState) {
            ListMySubscriptionsRequest inValue = new ListMySubscriptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPathOrSiteURL = ItemPathOrSiteURL;
            return ((ReportingService2010Soap)(this)).BeginListMySubscriptions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListMySubscriptionsResponse ReportingService2010Soap.EndListMySubscriptions(System.IAsyncResult result) {
            return base.Channel.EndListMySubscriptions(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListMySubscriptions(System.IAsyncResult result, out Subscription[] SubscriptionItems) {
            ListMySubscriptionsResponse retVal = ((ReportingService2010Soap)(this)).EndListMySubscriptions(result);
            SubscriptionItems = retVal.SubscriptionItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// BeginOperationDelegate target used by InvokeAsync. It reads arguments back by position,
        /// so index 0 must hold the TrustedUserHeader and index 1 the path, matching the array
        /// built in ListMySubscriptionsAsync. A wrong type at either index throws
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginListMySubscriptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string itemPathOrSiteURL = ((string)(inValues[1]));
            return this.BeginListMySubscriptions(trustedUserHeader, itemPathOrSiteURL, callback, asyncState);
        }
        
        /// <summary>
        /// EndOperationDelegate target: repacks the out value and the return value into an array
        /// with subscriptions at index 0 and ServerInfoHeader at index 1. ClientBase passes this
        /// array on as e.Results.
        /// </summary>
        private object[] OnEndListMySubscriptions(System.IAsyncResult result) {
            Subscription[] subscriptionItems;
            ServerInfoHeader retVal = this.EndListMySubscriptions(result, out subscriptionItems);
            return new object[] {
                    subscriptionItems,
                    retVal};
        }
        
        /// <summary>
        /// SendOrPostCallback target that InvokeAsync posts when the operation finishes, through
        /// the synchronization context captured when the call started. With no handler attached,
        /// the outcome is dropped silently, including any Error.
        /// </summary>
        private void OnListMySubscriptionsCompleted(object state) {
            if ((this.ListMySubscriptionsCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs built by ClientBase. It carries the
                // Results array from OnEndListMySubscriptions, or Error and Cancelled when the
                // call did not succeed.
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListMySubscriptionsCompleted(this, new ListMySubscriptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers cannot use UserState to tell overlapping calls
        /// apart.
        /// </summary>
        public void ListMySubscriptionsAsync(TrustedUserHeader TrustedUserHeader, string ItemPathOrSiteURL) {
            this.ListMySubscriptionsAsync(TrustedUserHeader, ItemPathOrSiteURL, null);
        }
        
        /// <summary>
        /// Each of the three delegates is created on first use and kept in an instance field, so
        /// later calls reuse the same instances.
        /// </summary>
        public void ListMySubscriptionsAsync(TrustedUserHeader TrustedUserHeader, string ItemPathOrSiteURL, object userState) {
            if ((this.onBeginListMySubscriptionsDelegate == null)) {
                this.onBeginListMySubscriptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginListMySubscriptions);
            }
            if ((this.onEndListMySubscriptionsDelegate == null)) {
                this.onEndListMySubscriptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndListMySubscriptions);
            }
            if ((this.onListMySubscriptionsCompletedDelegate == null)) {
                this.onListMySubscriptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListMySubscriptionsCompleted);
            }
            // This array order is the contract read by OnBeginListMySubscriptions; reordering one
            // side without the other breaks the casts there. userState comes back unchanged as
            // UserState on the completed event.
            base.InvokeAsync(this.onBeginListMySubscriptionsDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPathOrSiteURL}, this.onEndListMySubscriptionsDelegate, this.onListMySubscriptionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSubscriptionsUsingDataSourceResponse ReportingService2010Soap.ListSubscriptionsUsingDataSource(ListSubscriptionsUsingDataSourceRequest request) {
            return base.Channel.ListSubscriptionsUsingDataSource(request);
        }
        
        /// <summary>
        /// Same shape as ListMySubscriptions, but the request carries a DataSource string instead
        /// of an item path or site URL. Matching subscriptions come back through out and
        /// ServerInfoHeader as the return value.
        /// </summary>
        public ServerInfoHeader ListSubscriptionsUsingDataSource(TrustedUserHeader TrustedUserHeader, string DataSource, out Subscription[] SubscriptionItems) {
            ListSubscriptionsUsingDataSourceRequest inValue = new ListSubscriptionsUsingDataSourceRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataSource = DataSource;
            ListSubscriptionsUsingDataSourceResponse retVal = ((ReportingService2010Soap)(this)).ListSubscriptionsUsingDataSource(inValue);
            SubscriptionItems = retVal.SubscriptionItems;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListSubscriptionsUsingDataSource(ListSubscriptionsUsingDataSourceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListSubscriptionsUsingDataSource(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListSubscriptionsUsingDataSource(TrustedUserHeader TrustedUserHeader, string DataSource, System.AsyncCallback callback, object asyncState) {
            ListSubscriptionsUsingDataSourceRequest inValue = new ListSubscriptionsUsingDataSourceRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataSource = DataSource;
            return ((ReportingService2010Soap)(this)).BeginListSubscriptionsUsingDataSource(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSubscriptionsUsingDataSourceResponse ReportingService2010Soap.EndListSubscriptionsUsingDataSource(System.IAsyncResult result) {
            return base.Channel.EndListSubscriptionsUsingDataSource(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListSubscriptionsUsingDataSource(System.IAsyncResult result, out Subscription[] SubscriptionItems) {
            ListSubscriptionsUsingDataSourceResponse retVal = ((ReportingService2010Soap)(this)).EndListSubscriptionsUsingDataSource(result);
            SubscriptionItems = retVal.SubscriptionItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks positionally: index 0 is the header and index 1 the DataSource string, as packed
        /// by ListSubscriptionsUsingDataSourceAsync.
        /// </summary>
        private System.IAsyncResult OnBeginListSubscriptionsUsingDataSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string dataSource = ((string)(inValues[1]));
            return this.BeginListSubscriptionsUsingDataSource(trustedUserHeader, dataSource, callback, asyncState);
        }
        
        /// <summary>
        /// Result order is subscriptions at 0 and ServerInfoHeader at 1, the same layout as the
        /// ListMySubscriptions path.
        /// </summary>
        private object[] OnEndListSubscriptionsUsingDataSource(System.IAsyncResult result) {
            Subscription[] subscriptionItems;
            ServerInfoHeader retVal = this.EndListSubscriptionsUsingDataSource(result, out subscriptionItems);
            return new object[] {
                    subscriptionItems,
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured synchronization context. Without subscribers to
        /// ListSubscriptionsUsingDataSourceCompleted, nothing is raised and any error is lost.
        /// </summary>
        private void OnListSubscriptionsUsingDataSourceCompleted(object state) {
            if ((this.ListSubscriptionsUsingDataSourceCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListSubscriptionsUsingDataSourceCompleted(this, new ListSubscriptionsUsingDataSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload; it delegates to the full overload below.
        /// </summary>
        public void ListSubscriptionsUsingDataSourceAsync(TrustedUserHeader TrustedUserHeader, string DataSource) {
            this.ListSubscriptionsUsingDataSourceAsync(TrustedUserHeader, DataSource, null);
        }
        
        /// <summary>
        /// Delegates are lazily cached per client instance, so the null checks only allocate on the
        /// first call.
        /// </summary>
        public void ListSubscriptionsUsingDataSourceAsync(TrustedUserHeader TrustedUserHeader, string DataSource, object userState) {
            if ((this.onBeginListSubscriptionsUsingDataSourceDelegate == null)) {
                this.onBeginListSubscriptionsUsingDataSourceDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginListSubscriptionsUsingDataSource);
            }
            if ((this.onEndListSubscriptionsUsingDataSourceDelegate == null)) {
                this.onEndListSubscriptionsUsingDataSourceDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndListSubscriptionsUsingDataSource);
            }
            if ((this.onListSubscriptionsUsingDataSourceCompletedDelegate == null)) {
                this.onListSubscriptionsUsingDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListSubscriptionsUsingDataSourceCompleted);
            }
            // The header goes first and DataSource second, matching the casts in
            // OnBeginListSubscriptionsUsingDataSource.
            base.InvokeAsync(this.onBeginListSubscriptionsUsingDataSourceDelegate, new object[] {
                        TrustedUserHeader,
                        DataSource}, this.onEndListSubscriptionsUsingDataSourceDelegate, this.onListSubscriptionsUsingDataSourceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangeSubscriptionOwnerResponse ReportingService2010Soap.ChangeSubscriptionOwner(ChangeSubscriptionOwnerRequest request) {
            return base.Channel.ChangeSubscriptionOwner(request);
        }
        
        /// <summary>
        /// Three-field request: header, SubscriptionID and NewOwner. The response carries only
        /// ServerInfoHeader, so there is no out parameter. Both strings are sent as given, with no
        /// local checks.
        /// </summary>
        public ServerInfoHeader ChangeSubscriptionOwner(TrustedUserHeader TrustedUserHeader, string SubscriptionID, string NewOwner) {
            ChangeSubscriptionOwnerRequest inValue = new ChangeSubscriptionOwnerRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.SubscriptionID = SubscriptionID;
            inValue.NewOwner = NewOwner;
            ChangeSubscriptionOwnerResponse retVal = ((ReportingService2010Soap)(this)).ChangeSubscriptionOwner(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginChangeSubscriptionOwner(ChangeSubscriptionOwnerRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeSubscriptionOwner(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginChangeSubscriptionOwner(TrustedUserHeader TrustedUserHeader, string SubscriptionID, string NewOwner, System.AsyncCallback callback, object asyncState) {
            ChangeSubscriptionOwnerRequest inValue = new ChangeSubscriptionOwnerRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.SubscriptionID = SubscriptionID;
            inValue.NewOwner = NewOwner;
            return ((ReportingService2010Soap)(this)).BeginChangeSubscriptionOwner(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangeSubscriptionOwnerResponse ReportingService2010Soap.EndChangeSubscriptionOwner(System.IAsyncResult result) {
            return base.Channel.EndChangeSubscriptionOwner(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndChangeSubscriptionOwner(System.IAsyncResult result) {
            ChangeSubscriptionOwnerResponse retVal = ((ReportingService2010Soap)(this)).EndChangeSubscriptionOwner(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Three positional arguments. For an array {header, idText, ownerText}, subscriptionID
        /// takes inValues[1] and newOwner takes inValues[2]. If ChangeSubscriptionOwnerAsync
        /// swapped the two strings, both casts would still succeed and the values would be sent in
        /// the wrong fields.
        /// </summary>
        private System.IAsyncResult OnBeginChangeSubscriptionOwner(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string subscriptionID = ((string)(inValues[1]));
            string newOwner = ((string)(inValues[2]));
            return this.BeginChangeSubscriptionOwner(trustedUserHeader, subscriptionID, newOwner, callback, asyncState);
        }
        
        /// <summary>
        /// One-element result: e.Results[0] is the ServerInfoHeader, because there are no out
        /// values to place before it.
        /// </summary>
        private object[] OnEndChangeSubscriptionOwner(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndChangeSubscriptionOwner(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ChangeSubscriptionOwnerCompleted only if a handler is attached. Error and
        /// Cancelled from ClientBase are passed through.
        /// </summary>
        private void OnChangeSubscriptionOwnerCompleted(object state) {
            if ((this.ChangeSubscriptionOwnerCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ChangeSubscriptionOwnerCompleted(this, new ChangeSubscriptionOwnerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void ChangeSubscriptionOwnerAsync(TrustedUserHeader TrustedUserHeader, string SubscriptionID, string NewOwner) {
            this.ChangeSubscriptionOwnerAsync(TrustedUserHeader, SubscriptionID, NewOwner, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the begin, end and completion delegates before queuing the
        /// call.
        /// </summary>
        public void ChangeSubscriptionOwnerAsync(TrustedUserHeader TrustedUserHeader, string SubscriptionID, string NewOwner, object userState) {
            if ((this.onBeginChangeSubscriptionOwnerDelegate == null)) {
                this.onBeginChangeSubscriptionOwnerDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginChangeSubscriptionOwner);
            }
            if ((this.onEndChangeSubscriptionOwnerDelegate == null)) {
                this.onEndChangeSubscriptionOwnerDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndChangeSubscriptionOwner);
            }
            if ((this.onChangeSubscriptionOwnerCompletedDelegate == null)) {
                this.onChangeSubscriptionOwnerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeSubscriptionOwnerCompleted);
            }
            // Order is header, SubscriptionID, NewOwner; OnBeginChangeSubscriptionOwner depends on
            // exactly these positions.
            base.InvokeAsync(this.onBeginChangeSubscriptionOwnerDelegate, new object[] {
                        TrustedUserHeader,
                        SubscriptionID,
                        NewOwner}, this.onEndChangeSubscriptionOwnerDelegate, this.onChangeSubscriptionOwnerCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateDataSourceResponse ReportingService2010Soap.CreateDataSource(CreateDataSourceRequest request) {
            return base.Channel.CreateDataSource(request);
        }
        
        /// <summary>
        /// Copies all six inputs into CreateDataSourceRequest; the Properties array reference goes
        /// in as-is. The created item's CatalogItem returns through out ItemInfo, and
        /// ServerInfoHeader is the return value.
        /// </summary>
        public ServerInfoHeader CreateDataSource(TrustedUserHeader TrustedUserHeader, string DataSource, string Parent, bool Overwrite, DataSourceDefinition Definition, Property[] Properties, out CatalogItem ItemInfo) {
            CreateDataSourceRequest inValue = new CreateDataSourceRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataSource = DataSource;
            inValue.Parent = Parent;
            inValue.Overwrite = Overwrite;
            inValue.Definition = Definition;
            inValue.Properties = Properties;
            CreateDataSourceResponse retVal = ((ReportingService2010Soap)(this)).CreateDataSource(inValue);
            ItemInfo = retVal.ItemInfo;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginCreateDataSource(CreateDataSourceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateDataSource(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateDataSource(TrustedUserHeader TrustedUserHeader, string DataSource, string Parent, bool Overwrite, DataSourceDefinition Definition, Property[] Properties, System.AsyncCallback callback, object asyncState) {
            CreateDataSourceRequest inValue = new CreateDataSourceRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataSource = DataSource;
            inValue.Parent = Parent;
            inValue.Overwrite = Overwrite;
            inValue.Definition = Definition;
            inValue.Properties = Properties;
            return ((ReportingService2010Soap)(this)).BeginCreateDataSource(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateDataSourceResponse ReportingService2010Soap.EndCreateDataSource(System.IAsyncResult result) {
            return base.Channel.EndCreateDataSource(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateDataSource(System.IAsyncResult result, out CatalogItem ItemInfo) {
            CreateDataSourceResponse retVal = ((ReportingService2010Soap)(this)).EndCreateDataSource(result);
            ItemInfo = retVal.ItemInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Six-element positional contract with CreateDataSourceAsync: header, DataSource, Parent,
        /// Overwrite, Definition, Properties. Overwrite at index 3 is unboxed with a bool cast, so
        /// a null there throws NullReferenceException and a non-bool throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginCreateDataSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string dataSource = ((string)(inValues[1]));
            string parent = ((string)(inValues[2]));
            bool overwrite = ((bool)(inValues[3]));
            DataSourceDefinition definition = ((DataSourceDefinition)(inValues[4]));
            Property[] properties = ((Property[])(inValues[5]));
            return this.BeginCreateDataSource(trustedUserHeader, dataSource, parent, overwrite, definition, properties, callback, asyncState);
        }
        
        /// <summary>
        /// Result order is ItemInfo at 0 and ServerInfoHeader at 1.
        /// </summary>
        private object[] OnEndCreateDataSource(System.IAsyncResult result) {
            CatalogItem itemInfo;
            ServerInfoHeader retVal = this.EndCreateDataSource(result, out itemInfo);
            return new object[] {
                    itemInfo,
                    retVal};
        }
        
        /// <summary>
        /// Raises CreateDataSourceCompleted on the captured context when handlers exist; otherwise
        /// the result and any error are discarded.
        /// </summary>
        private void OnCreateDataSourceCompleted(object state) {
            if ((this.CreateDataSourceCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateDataSourceCompleted(this, new CreateDataSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void CreateDataSourceAsync(TrustedUserHeader TrustedUserHeader, string DataSource, string Parent, bool Overwrite, DataSourceDefinition Definition, Property[] Properties) {
            this.CreateDataSourceAsync(TrustedUserHeader, DataSource, Parent, Overwrite, Definition, Properties, null);
        }
        
        /// <summary>
        /// Caches the three delegates on first use, then queues the call with all six arguments.
        /// </summary>
        public void CreateDataSourceAsync(TrustedUserHeader TrustedUserHeader, string DataSource, string Parent, bool Overwrite, DataSourceDefinition Definition, Property[] Properties, object userState) {
            if ((this.onBeginCreateDataSourceDelegate == null)) {
                this.onBeginCreateDataSourceDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginCreateDataSource);
            }
            if ((this.onEndCreateDataSourceDelegate == null)) {
                this.onEndCreateDataSourceDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndCreateDataSource);
            }
            if ((this.onCreateDataSourceCompletedDelegate == null)) {
                this.onCreateDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateDataSourceCompleted);
            }
            // Overwrite is boxed into this object array and unboxed again in
            // OnBeginCreateDataSource; keep its position at index 3 on both sides.
            base.InvokeAsync(this.onBeginCreateDataSourceDelegate, new object[] {
                        TrustedUserHeader,
                        DataSource,
                        Parent,
                        Overwrite,
                        Definition,
                        Properties}, this.onEndCreateDataSourceDelegate, this.onCreateDataSourceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrepareQueryResponse ReportingService2010Soap.PrepareQuery(PrepareQueryRequest request) {
            return base.Channel.PrepareQuery(request);
        }
        
        /// <summary>
        /// Has the most outputs in this group: a DataSetDefinition, a Changed flag and
        /// ParameterNames, all copied from the response before ServerInfoHeader is returned. The
        /// out values are assigned only after the channel call returns.
        /// </summary>
        public ServerInfoHeader PrepareQuery(TrustedUserHeader TrustedUserHeader, DataSource DataSource, DataSetDefinition DataSet, out DataSetDefinition DataSettings, out bool Changed, out string[] ParameterNames) {
            PrepareQueryRequest inValue = new PrepareQueryRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataSource = DataSource;
            inValue.DataSet = DataSet;
            PrepareQueryResponse retVal = ((ReportingService2010Soap)(this)).PrepareQuery(inValue);
            DataSettings = retVal.DataSettings;
            Changed = retVal.Changed;
            ParameterNames = retVal.ParameterNames;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginPrepareQuery(PrepareQueryRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPrepareQuery(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPrepareQuery(TrustedUserHeader TrustedUserHeader, DataSource DataSource, DataSetDefinition DataSet, System.AsyncCallback callback, object asyncState) {
            PrepareQueryRequest inValue = new PrepareQueryRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataSource = DataSource;
            inValue.DataSet = DataSet;
            return ((ReportingService2010Soap)(this)).BeginPrepareQuery(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrepareQueryResponse ReportingService2010Soap.EndPrepareQuery(System.IAsyncResult result) {
            return base.Channel.EndPrepareQuery(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndPrepareQuery(System.IAsyncResult result, out DataSetDefinition DataSettings, out bool Changed, out string[] ParameterNames) {
            PrepareQueryResponse retVal = ((ReportingService2010Soap)(this)).EndPrepareQuery(result);
            DataSettings = retVal.DataSettings;
            Changed = retVal.Changed;
            ParameterNames = retVal.ParameterNames;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Index 1 holds a DataSource object here, not a string as in the enable, disable and
        /// listing operations. Index 2 is the DataSetDefinition.
        /// </summary>
        private System.IAsyncResult OnBeginPrepareQuery(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            DataSource dataSource = ((DataSource)(inValues[1]));
            DataSetDefinition dataSet = ((DataSetDefinition)(inValues[2]));
            return this.BeginPrepareQuery(trustedUserHeader, dataSource, dataSet, callback, asyncState);
        }
        
        /// <summary>
        /// Four-element result: dataSettings at 0, the boxed changed flag at 1, parameterNames at 2
        /// and ServerInfoHeader at 3. In every OnEnd method here, the header is the last element.
        /// </summary>
        private object[] OnEndPrepareQuery(System.IAsyncResult result) {
            DataSetDefinition dataSettings;
            bool changed;
            string[] parameterNames;
            ServerInfoHeader retVal = this.EndPrepareQuery(result, out dataSettings, out changed, out parameterNames);
            return new object[] {
                    dataSettings,
                    changed,
                    parameterNames,
                    retVal};
        }
        
        /// <summary>
        /// Raises PrepareQueryCompleted only when a handler is attached, wrapping Results, Error,
        /// Cancelled and UserState from ClientBase.
        /// </summary>
        private void OnPrepareQueryCompleted(object state) {
            if ((this.PrepareQueryCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.PrepareQueryCompleted(this, new PrepareQueryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void PrepareQueryAsync(TrustedUserHeader TrustedUserHeader, DataSource DataSource, DataSetDefinition DataSet) {
            this.PrepareQueryAsync(TrustedUserHeader, DataSource, DataSet, null);
        }
        
        /// <summary>
        /// Lazily caches the delegates, then queues the call.
        /// </summary>
        public void PrepareQueryAsync(TrustedUserHeader TrustedUserHeader, DataSource DataSource, DataSetDefinition DataSet, object userState) {
            if ((this.onBeginPrepareQueryDelegate == null)) {
                this.onBeginPrepareQueryDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginPrepareQuery);
            }
            if ((this.onEndPrepareQueryDelegate == null)) {
                this.onEndPrepareQueryDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndPrepareQuery);
            }
            if ((this.onPrepareQueryCompletedDelegate == null)) {
                this.onPrepareQueryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPrepareQueryCompleted);
            }
            // Order is header, DataSource, DataSet; OnBeginPrepareQuery casts each position to
            // that exact type.
            base.InvokeAsync(this.onBeginPrepareQueryDelegate, new object[] {
                        TrustedUserHeader,
                        DataSource,
                        DataSet}, this.onEndPrepareQueryDelegate, this.onPrepareQueryCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnableDataSourceResponse ReportingService2010Soap.EnableDataSource(EnableDataSourceRequest request) {
            return base.Channel.EnableDataSource(request);
        }
        
        /// <summary>
        /// Sends only the header and the DataSource string. The response yields nothing but
        /// ServerInfoHeader.
        /// </summary>
        public ServerInfoHeader EnableDataSource(TrustedUserHeader TrustedUserHeader, string DataSource) {
            EnableDataSourceRequest inValue = new EnableDataSourceRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataSource = DataSource;
            EnableDataSourceResponse retVal = ((ReportingService2010Soap)(this)).EnableDataSource(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginEnableDataSource(EnableDataSourceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnableDataSource(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEnableDataSource(TrustedUserHeader TrustedUserHeader, string DataSource, System.AsyncCallback callback, object asyncState) {
            EnableDataSourceRequest inValue = new EnableDataSourceRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataSource = DataSource;
            return ((ReportingService2010Soap)(this)).BeginEnableDataSource(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnableDataSourceResponse ReportingService2010Soap.EndEnableDataSource(System.IAsyncResult result) {
            return base.Channel.EndEnableDataSource(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndEnableDataSource(System.IAsyncResult result) {
            EnableDataSourceResponse retVal = ((ReportingService2010Soap)(this)).EndEnableDataSource(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Index 0 is the header and index 1 the DataSource string, as packed by
        /// EnableDataSourceAsync.
        /// </summary>
        private System.IAsyncResult OnBeginEnableDataSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string dataSource = ((string)(inValues[1]));
            return this.BeginEnableDataSource(trustedUserHeader, dataSource, callback, asyncState);
        }
        
        /// <summary>
        /// One-element result holding only ServerInfoHeader.
        /// </summary>
        private object[] OnEndEnableDataSource(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndEnableDataSource(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises EnableDataSourceCompleted on the captured context when subscribed; without a
        /// handler, any error is lost.
        /// </summary>
        private void OnEnableDataSourceCompleted(object state) {
            if ((this.EnableDataSourceCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.EnableDataSourceCompleted(this, new EnableDataSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void EnableDataSourceAsync(TrustedUserHeader TrustedUserHeader, string DataSource) {
            this.EnableDataSourceAsync(TrustedUserHeader, DataSource, null);
        }
        
        /// <summary>
        /// Creates and caches the three delegates on first use, so later calls reuse them.
        /// </summary>
        public void EnableDataSourceAsync(TrustedUserHeader TrustedUserHeader, string DataSource, object userState) {
            if ((this.onBeginEnableDataSourceDelegate == null)) {
                this.onBeginEnableDataSourceDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginEnableDataSource);
            }
            if ((this.onEndEnableDataSourceDelegate == null)) {
                this.onEndEnableDataSourceDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndEnableDataSource);
            }
            if ((this.onEnableDataSourceCompletedDelegate == null)) {
                this.onEnableDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEnableDataSourceCompleted);
            }
            // The header goes first and the DataSource string second, matching
            // OnBeginEnableDataSource.
            base.InvokeAsync(this.onBeginEnableDataSourceDelegate, new object[] {
                        TrustedUserHeader,
                        DataSource}, this.onEndEnableDataSourceDelegate, this.onEnableDataSourceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DisableDataSourceResponse ReportingService2010Soap.DisableDataSource(DisableDataSourceRequest request) {
            return base.Channel.DisableDataSource(request);
        }
        
        /// <summary>
        /// Mirrors EnableDataSource: a two-field request whose response supplies only
        /// ServerInfoHeader.
        /// </summary>
        public ServerInfoHeader DisableDataSource(TrustedUserHeader TrustedUserHeader, string DataSource) {
            DisableDataSourceRequest inValue = new DisableDataSourceRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataSource = DataSource;
            DisableDataSourceResponse retVal = ((ReportingService2010Soap)(this)).DisableDataSource(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginDisableDataSource(DisableDataSourceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDisableDataSource(request, callback, asyncState);
        }
    }
}
