/*
 * Wraps a set of report server SOAP operations: deleting and listing cache refresh plans, logging
 * a user on and off, and reading item permissions, system permissions and security scopes. Each
 * operation comes in three forms: a blocking call, a Begin/End pair, and an event-based XxxAsync
 * method. The flat-argument public methods pack their parameters into a request message, send it
 * through an explicit interface member that forwards to base.Channel, and unpack the response into
 * a returned ServerInfoHeader plus any out arrays. The event-based path hands the arguments as an
 * object array to ClientBase.InvokeAsync, which calls the OnBegin delegate, then the OnEnd
 * delegate, then posts the OnCompleted callback that raises the XxxCompleted event. The positional
 * order of those object arrays must agree between the method that builds them and the method that
 * reads them.
 */
namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    public partial class ReportingService2010SoapClient : System.ServiceModel.ClientBase<ReportingService2010Soap>, ReportingService2010Soap {

        /// <summary>
        /// End delegate for the event-based delete: InvokeAsync calls it once the operation
        /// finishes, and the array it returns becomes e.Results in
        /// OnDeleteCacheRefreshPlanCompleted. This operation yields only a ServerInfoHeader, so the
        /// array has exactly one element.
        /// </summary>
        private object[] OnEndDeleteCacheRefreshPlan(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndDeleteCacheRefreshPlan(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// InvokeAsync posts this callback through the captured synchronization context, so the
        /// event is usually raised on the thread that started the call, such as a UI thread. If
        /// nothing is subscribed, the results and any error are dropped without notice.
        /// </summary>
        private void OnDeleteCacheRefreshPlanCompleted(object state) {
            if ((this.DeleteCacheRefreshPlanCompleted != null)) {
                // The state object is always the InvokeAsyncCompletedEventArgs built by
                // ClientBase, so this cast holds for anything InvokeAsync posts.
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState pass through unchanged, so a caller that started
                // several deletes can match each completion to its request by the userState it
                // supplied.
                this.DeleteCacheRefreshPlanCompleted(this, new DeleteCacheRefreshPlanCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState. Completions started this way cannot
        /// be told apart by state.
        /// </summary>
        public void DeleteCacheRefreshPlanAsync(TrustedUserHeader TrustedUserHeader, string CacheRefreshPlanID) {
            this.DeleteCacheRefreshPlanAsync(TrustedUserHeader, CacheRefreshPlanID, null);
        }

        /// <summary>
        /// The three delegates are created on first use and cached in fields, so repeated calls on
        /// the same client reuse one set of delegates rather than allocating new ones each time.
        /// </summary>
        public void DeleteCacheRefreshPlanAsync(TrustedUserHeader TrustedUserHeader, string CacheRefreshPlanID, object userState) {
            if ((this.onBeginDeleteCacheRefreshPlanDelegate == null)) {
                this.onBeginDeleteCacheRefreshPlanDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginDeleteCacheRefreshPlan);
            }
            if ((this.onEndDeleteCacheRefreshPlanDelegate == null)) {
                this.onEndDeleteCacheRefreshPlanDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndDeleteCacheRefreshPlan);
            }
            if ((this.onDeleteCacheRefreshPlanCompletedDelegate == null)) {
                this.onDeleteCacheRefreshPlanCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteCacheRefreshPlanCompleted);
            }
            // Returns as soon as the call is queued, and the outcome arrives only through
            // DeleteCacheRefreshPlanCompleted. The array order, header first and then the plan ID,
            // must match the positions the begin delegate reads.
            this.InvokeAsync(this.onBeginDeleteCacheRefreshPlanDelegate, new object[] {
                        TrustedUserHeader,
                        CacheRefreshPlanID}, this.onEndDeleteCacheRefreshPlanDelegate, this.onDeleteCacheRefreshPlanCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface member that sends the whole request message over the WCF channel.
        /// EditorBrowsable Advanced hides it from default IntelliSense, so callers normally use the
        /// flat overload that builds the message for them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListCacheRefreshPlansResponse ReportingService2010Soap.ListCacheRefreshPlans(ListCacheRefreshPlansRequest request) {
            return base.Channel.ListCacheRefreshPlans(request);
        }

        /// <summary>
        /// Blocking form: builds the request, sends it, and returns the header while the plan array
        /// comes back through the out parameter. If the channel throws, the exception propagates
        /// and CacheRefreshPlans is never assigned.
        /// </summary>
        public ServerInfoHeader ListCacheRefreshPlans(TrustedUserHeader TrustedUserHeader, string ItemPath, out CacheRefreshPlan[] CacheRefreshPlans) {
            ListCacheRefreshPlansRequest inValue = new ListCacheRefreshPlansRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            // The cast to the service interface is needed because the message-based method is an
            // explicit interface implementation and cannot be reached through the class type
            // itself.
            ListCacheRefreshPlansResponse retVal = ((ReportingService2010.ReportingService2010Soap)(this)).ListCacheRefreshPlans(inValue);
            CacheRefreshPlans = retVal.CacheRefreshPlans;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Starts the channel call without blocking. The returned IAsyncResult must later go to
        /// EndListCacheRefreshPlans, and the callback fires when the reply or a fault arrives.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListCacheRefreshPlans(ListCacheRefreshPlansRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListCacheRefreshPlans(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the same request as the blocking form, so the server sees an identical message
        /// whichever form the caller uses.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListCacheRefreshPlans(TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState) {
            ListCacheRefreshPlansRequest inValue = new ListCacheRefreshPlansRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            return ((ReportingService2010.ReportingService2010Soap)(this)).BeginListCacheRefreshPlans(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListCacheRefreshPlansResponse ReportingService2010Soap.EndListCacheRefreshPlans(System.IAsyncResult result) {
            return base.Channel.EndListCacheRefreshPlans(result);
        }

        /// <summary>
        /// Completes a call started by BeginListCacheRefreshPlans and splits the response the same
        /// way as the blocking form. A fault raised by the server surfaces here, not in Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListCacheRefreshPlans(System.IAsyncResult result, out CacheRefreshPlan[] CacheRefreshPlans) {
            ListCacheRefreshPlansResponse retVal = ((ReportingService2010.ReportingService2010Soap)(this)).EndListCacheRefreshPlans(result);
            CacheRefreshPlans = retVal.CacheRefreshPlans;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Begin delegate for the event-based list. It unpacks the argument array by position,
        /// header at index 0 and ItemPath at index 1. A mismatched order would fail on these casts
        /// with an InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginListCacheRefreshPlans(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            return this.BeginListCacheRefreshPlans(TrustedUserHeader, ItemPath, callback, asyncState);
        }

        /// <summary>
        /// End delegate: it collects the out array and the header into the result array, with plans
        /// at index 0 and the header at index 1. ListCacheRefreshPlansCompletedEventArgs receives
        /// exactly this order as its Results.
        /// </summary>
        private object[] OnEndListCacheRefreshPlans(System.IAsyncResult result) {
            // GetDefaultValueForInitialization gives the default for the type, null for an array,
            // so the local starts in a known state before the out call overwrites it.
            CacheRefreshPlan[] CacheRefreshPlans = base.GetDefaultValueForInitialization<CacheRefreshPlan[]>();
            ServerInfoHeader retVal = this.EndListCacheRefreshPlans(result, out CacheRefreshPlans);
            return new object[] {
                    CacheRefreshPlans,
                    retVal};
        }

        /// <summary>
        /// Raises ListCacheRefreshPlansCompleted with the packed results. When Error is set, the
        /// results from the end delegate are not usable, and subscribers should check Error before
        /// reading them.
        /// </summary>
        private void OnListCacheRefreshPlansCompleted(object state) {
            if ((this.ListCacheRefreshPlansCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListCacheRefreshPlansCompleted(this, new ListCacheRefreshPlansCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void ListCacheRefreshPlansAsync(TrustedUserHeader TrustedUserHeader, string ItemPath) {
            this.ListCacheRefreshPlansAsync(TrustedUserHeader, ItemPath, null);
        }

        /// <summary>
        /// Same lazy delegate setup as the delete operation, but the three delegates have their own
        /// fields, so each operation keeps an independent set.
        /// </summary>
        public void ListCacheRefreshPlansAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            if ((this.onBeginListCacheRefreshPlansDelegate == null)) {
                this.onBeginListCacheRefreshPlansDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginListCacheRefreshPlans);
            }
            if ((this.onEndListCacheRefreshPlansDelegate == null)) {
                this.onEndListCacheRefreshPlansDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndListCacheRefreshPlans);
            }
            if ((this.onListCacheRefreshPlansCompletedDelegate == null)) {
                this.onListCacheRefreshPlansCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListCacheRefreshPlansCompleted);
            }
            // The argument order, header then ItemPath, is what OnBeginListCacheRefreshPlans
            // expects.
            this.InvokeAsync(this.onBeginListCacheRefreshPlansDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndListCacheRefreshPlansDelegate, this.onListCacheRefreshPlansCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the logon request message as-is over the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LogonUserResponse ReportingService2010Soap.LogonUser(LogonUserRequest request) {
            return base.Channel.LogonUser(request);
        }

        /// <summary>
        /// The user name, password and authority are copied into the request unchanged, and only
        /// the server header is returned. Any session state the server sets up is handled by the
        /// binding, not by this method.
        /// </summary>
        public ServerInfoHeader LogonUser(TrustedUserHeader TrustedUserHeader, string userName, string password, string authority) {
            LogonUserRequest inValue = new LogonUserRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.userName = userName;
            inValue.password = password;
            inValue.authority = authority;
            // Goes through the interface cast for the same reason as the other blocking wrappers.
            LogonUserResponse retVal = ((ReportingService2010.ReportingService2010Soap)(this)).LogonUser(inValue);
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginLogonUser(LogonUserRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogonUser(request, callback, asyncState);
        }

        /// <summary>
        /// Asynchronous logon start. It fills the request exactly as the blocking LogonUser does,
        /// then hands it to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogonUser(TrustedUserHeader TrustedUserHeader, string userName, string password, string authority, System.AsyncCallback callback, object asyncState) {
            LogonUserRequest inValue = new LogonUserRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.userName = userName;
            inValue.password = password;
            inValue.authority = authority;
            return ((ReportingService2010.ReportingService2010Soap)(this)).BeginLogonUser(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LogonUserResponse ReportingService2010Soap.EndLogonUser(System.IAsyncResult result) {
            return base.Channel.EndLogonUser(result);
        }

        /// <summary>
        /// Finishes a logon started with BeginLogonUser and returns just the header, since the
        /// response carries no other data.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndLogonUser(System.IAsyncResult result) {
            LogonUserResponse retVal = ((ReportingService2010.ReportingService2010Soap)(this)).EndLogonUser(result);
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Reads four positional arguments in the order LogonUserAsync packs them: header, user
        /// name, password, authority. Swapping two of the strings would not fail any cast and would
        /// send the wrong values.
        /// </summary>
        private System.IAsyncResult OnBeginLogonUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string userName = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            string authority = ((string)(inValues[3]));
            return this.BeginLogonUser(TrustedUserHeader, userName, password, authority, callback, asyncState);
        }

        /// <summary>
        /// A one-element result array, because logon returns only the header.
        /// </summary>
        private object[] OnEndLogonUser(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndLogonUser(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises LogonUserCompleted with Error, Cancelled and UserState forwarded from ClientBase.
        /// A failed logon is reported through Error, not through an exception thrown to the caller
        /// of LogonUserAsync.
        /// </summary>
        private void OnLogonUserCompleted(object state) {
            if ((this.LogonUserCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.LogonUserCompleted(this, new LogonUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void LogonUserAsync(TrustedUserHeader TrustedUserHeader, string userName, string password, string authority) {
            this.LogonUserAsync(TrustedUserHeader, userName, password, authority, null);
        }

        /// <summary>
        /// Creates and caches the logon delegates on first use, then queues the call. The
        /// credential strings are held in the argument array until the begin delegate runs.
        /// </summary>
        public void LogonUserAsync(TrustedUserHeader TrustedUserHeader, string userName, string password, string authority, object userState) {
            if ((this.onBeginLogonUserDelegate == null)) {
                this.onBeginLogonUserDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginLogonUser);
            }
            if ((this.onEndLogonUserDelegate == null)) {
                this.onEndLogonUserDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndLogonUser);
            }
            if ((this.onLogonUserCompletedDelegate == null)) {
                this.onLogonUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogonUserCompleted);
            }
            // The order header, userName, password, authority must match OnBeginLogonUser, because
            // all three strings share one type and a mistake would not be caught.
            this.InvokeAsync(this.onBeginLogonUserDelegate, new object[] {
                        TrustedUserHeader,
                        userName,
                        password,
                        authority}, this.onEndLogonUserDelegate, this.onLogonUserCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the logoff message, which carries nothing but the trusted user header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LogoffResponse ReportingService2010Soap.Logoff(LogoffRequest request) {
            return base.Channel.Logoff(request);
        }

        /// <summary>
        /// Blocking logoff: the request holds only the header, and the reply's ServerInfoHeader is
        /// returned.
        /// </summary>
        public ServerInfoHeader Logoff(TrustedUserHeader TrustedUserHeader) {
            LogoffRequest inValue = new LogoffRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            LogoffResponse retVal = ((ReportingService2010.ReportingService2010Soap)(this)).Logoff(inValue);
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginLogoff(LogoffRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogoff(request, callback, asyncState);
        }

        /// <summary>
        /// Starts logoff on the channel. Pair it with EndLogoff on the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogoff(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            LogoffRequest inValue = new LogoffRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010.ReportingService2010Soap)(this)).BeginLogoff(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LogoffResponse ReportingService2010Soap.EndLogoff(System.IAsyncResult result) {
            return base.Channel.EndLogoff(result);
        }

        /// <summary>
        /// Completes a logoff started with BeginLogoff and unwraps the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndLogoff(System.IAsyncResult result) {
            LogoffResponse retVal = ((ReportingService2010.ReportingService2010Soap)(this)).EndLogoff(result);
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// A single positional argument, the header at index 0, as packed by LogoffAsync.
        /// </summary>
        private System.IAsyncResult OnBeginLogoff(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            return this.BeginLogoff(TrustedUserHeader, callback, asyncState);
        }

        /// <summary>
        /// Logoff yields only a header, so the result array has one element.
        /// </summary>
        private object[] OnEndLogoff(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndLogoff(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises LogoffCompleted when subscribed. Otherwise the outcome, including any error, is
        /// discarded.
        /// </summary>
        private void OnLogoffCompleted(object state) {
            if ((this.LogoffCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.LogoffCompleted(this, new LogoffCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LogoffAsync(TrustedUserHeader TrustedUserHeader) {
            this.LogoffAsync(TrustedUserHeader, null);
        }

        /// <summary>
        /// The same lazy three-delegate pattern as the other operations, with a one-element
        /// argument array.
        /// </summary>
        public void LogoffAsync(TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginLogoffDelegate == null)) {
                this.onBeginLogoffDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginLogoff);
            }
            if ((this.onEndLogoffDelegate == null)) {
                this.onEndLogoffDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndLogoff);
            }
            if ((this.onLogoffCompletedDelegate == null)) {
                this.onLogoffCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoffCompleted);
            }
            this.InvokeAsync(this.onBeginLogoffDelegate, new object[] {
                        TrustedUserHeader}, this.onEndLogoffDelegate, this.onLogoffCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the item permissions request over the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPermissionsResponse ReportingService2010Soap.GetPermissions(GetPermissionsRequest request) {
            return base.Channel.GetPermissions(request);
        }

        /// <summary>
        /// Returns the header and passes the permission names for the item at ItemPath through the
        /// out array. No filtering is done on the client side, so the array is whatever the
        /// response holds, possibly null.
        /// </summary>
        public ServerInfoHeader GetPermissions(TrustedUserHeader TrustedUserHeader, string ItemPath, out string[] Permissions) {
            GetPermissionsRequest inValue = new GetPermissionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            GetPermissionsResponse retVal = ((ReportingService2010.ReportingService2010Soap)(this)).GetPermissions(inValue);
            Permissions = retVal.Permissions;
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetPermissions(GetPermissionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPermissions(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the item permissions request for the asynchronous start. The matching End method
        /// supplies the out array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPermissions(TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState) {
            GetPermissionsRequest inValue = new GetPermissionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            return ((ReportingService2010.ReportingService2010Soap)(this)).BeginGetPermissions(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPermissionsResponse ReportingService2010Soap.EndGetPermissions(System.IAsyncResult result) {
            return base.Channel.EndGetPermissions(result);
        }

        /// <summary>
        /// Completes the permissions call and copies Permissions out before returning the header,
        /// mirroring the blocking form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetPermissions(System.IAsyncResult result, out string[] Permissions) {
            GetPermissionsResponse retVal = ((ReportingService2010.ReportingService2010Soap)(this)).EndGetPermissions(result);
            Permissions = retVal.Permissions;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Unpacks header at index 0 and ItemPath at index 1, matching GetPermissionsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetPermissions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            return this.BeginGetPermissions(TrustedUserHeader, ItemPath, callback, asyncState);
        }

        /// <summary>
        /// Packs the permissions at index 0 and the header at index 1 for
        /// GetPermissionsCompletedEventArgs. The permissions start as the default, null, until the
        /// End call assigns them.
        /// </summary>
        private object[] OnEndGetPermissions(System.IAsyncResult result) {
            string[] Permissions = base.GetDefaultValueForInitialization<string[]>();
            ServerInfoHeader retVal = this.EndGetPermissions(result, out Permissions);
            return new object[] {
                    Permissions,
                    retVal};
        }

        /// <summary>
        /// Forwards the packed results, error, cancellation flag and user state to
        /// GetPermissionsCompleted subscribers.
        /// </summary>
        private void OnGetPermissionsCompleted(object state) {
            if ((this.GetPermissionsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPermissionsCompleted(this, new GetPermissionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetPermissionsAsync(TrustedUserHeader TrustedUserHeader, string ItemPath) {
            this.GetPermissionsAsync(TrustedUserHeader, ItemPath, null);
        }

        /// <summary>
        /// Caches the permission delegates on first call, then queues the request with header and
        /// ItemPath in that order.
        /// </summary>
        public void GetPermissionsAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            if ((this.onBeginGetPermissionsDelegate == null)) {
                this.onBeginGetPermissionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginGetPermissions);
            }
            if ((this.onEndGetPermissionsDelegate == null)) {
                this.onEndGetPermissionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndGetPermissions);
            }
            if ((this.onGetPermissionsCompletedDelegate == null)) {
                this.onGetPermissionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPermissionsCompleted);
            }
            this.InvokeAsync(this.onBeginGetPermissionsDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndGetPermissionsDelegate, this.onGetPermissionsCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the system-level permissions request, which has no item path.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemPermissionsResponse ReportingService2010Soap.GetSystemPermissions(GetSystemPermissionsRequest request) {
            return base.Channel.GetSystemPermissions(request);
        }

        /// <summary>
        /// Unlike GetPermissions, this asks about the server as a whole, so the only input is the
        /// header. The permissions come back through the out array.
        /// </summary>
        public ServerInfoHeader GetSystemPermissions(TrustedUserHeader TrustedUserHeader, out string[] Permissions) {
            GetSystemPermissionsRequest inValue = new GetSystemPermissionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            GetSystemPermissionsResponse retVal = ((ReportingService2010.ReportingService2010Soap)(this)).GetSystemPermissions(inValue);
            Permissions = retVal.Permissions;
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetSystemPermissions(GetSystemPermissionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSystemPermissions(request, callback, asyncState);
        }

        /// <summary>
        /// Starts the system permissions call with a request holding only the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemPermissions(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            GetSystemPermissionsRequest inValue = new GetSystemPermissionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010.ReportingService2010Soap)(this)).BeginGetSystemPermissions(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemPermissionsResponse ReportingService2010Soap.EndGetSystemPermissions(System.IAsyncResult result) {
            return base.Channel.EndGetSystemPermissions(result);
        }

        /// <summary>
        /// Finishes the system permissions call, splitting the response into the out array and the
        /// returned header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetSystemPermissions(System.IAsyncResult result, out string[] Permissions) {
            GetSystemPermissionsResponse retVal = ((ReportingService2010.ReportingService2010Soap)(this)).EndGetSystemPermissions(result);
            Permissions = retVal.Permissions;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// One positional argument, the header at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetSystemPermissions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            return this.BeginGetSystemPermissions(TrustedUserHeader, callback, asyncState);
        }

        /// <summary>
        /// Results are ordered permissions first, then header, the same layout as
        /// OnEndGetPermissions.
        /// </summary>
        private object[] OnEndGetSystemPermissions(System.IAsyncResult result) {
            string[] Permissions = base.GetDefaultValueForInitialization<string[]>();
            ServerInfoHeader retVal = this.EndGetSystemPermissions(result, out Permissions);
            return new object[] {
                    Permissions,
                    retVal};
        }

        /// <summary>
        /// Raises GetSystemPermissionsCompleted with the results from OnEndGetSystemPermissions.
        /// </summary>
        private void OnGetSystemPermissionsCompleted(object state) {
            if ((this.GetSystemPermissionsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSystemPermissionsCompleted(this, new GetSystemPermissionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetSystemPermissionsAsync(TrustedUserHeader TrustedUserHeader) {
            this.GetSystemPermissionsAsync(TrustedUserHeader, null);
        }

        /// <summary>
        /// Lazily builds this operation's own delegate set and queues the call with the header as
        /// the only argument.
        /// </summary>
        public void GetSystemPermissionsAsync(TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginGetSystemPermissionsDelegate == null)) {
                this.onBeginGetSystemPermissionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginGetSystemPermissions);
            }
            if ((this.onEndGetSystemPermissionsDelegate == null)) {
                this.onEndGetSystemPermissionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndGetSystemPermissions);
            }
            if ((this.onGetSystemPermissionsCompletedDelegate == null)) {
                this.onGetSystemPermissionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemPermissionsCompleted);
            }
            this.InvokeAsync(this.onBeginGetSystemPermissionsDelegate, new object[] {
                        TrustedUserHeader}, this.onEndGetSystemPermissionsDelegate, this.onGetSystemPermissionsCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the request for the list of security scopes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSecurityScopesResponse ReportingService2010Soap.ListSecurityScopes(ListSecurityScopesRequest request) {
            return base.Channel.ListSecurityScopes(request);
        }

        /// <summary>
        /// The out value is named after the response field ListSecurityScopesResult and is copied
        /// from it unchanged. The header is returned as with every other operation here.
        /// </summary>
        public ServerInfoHeader ListSecurityScopes(TrustedUserHeader TrustedUserHeader, out string[] ListSecurityScopesResult) {
            ListSecurityScopesRequest inValue = new ListSecurityScopesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            ListSecurityScopesResponse retVal = ((ReportingService2010.ReportingService2010Soap)(this)).ListSecurityScopes(inValue);
            ListSecurityScopesResult = retVal.ListSecurityScopesResult;
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListSecurityScopes(ListSecurityScopesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListSecurityScopes(request, callback, asyncState);
        }

        /// <summary>
        /// Starts the security scopes call. The request carries only the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListSecurityScopes(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            ListSecurityScopesRequest inValue = new ListSecurityScopesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010.ReportingService2010Soap)(this)).BeginListSecurityScopes(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSecurityScopesResponse ReportingService2010Soap.EndListSecurityScopes(System.IAsyncResult result) {
            return base.Channel.EndListSecurityScopes(result);
        }

        /// <summary>
        /// Completes the security scopes call and unpacks its result array and header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListSecurityScopes(System.IAsyncResult result, out string[] ListSecurityScopesResult) {
            ListSecurityScopesResponse retVal = ((ReportingService2010.ReportingService2010Soap)(this)).EndListSecurityScopes(result);
            ListSecurityScopesResult = retVal.ListSecurityScopesResult;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Reads the header from index 0 of the argument array built by ListSecurityScopesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginListSecurityScopes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            return this.BeginListSecurityScopes(TrustedUserHeader, callback, asyncState);
        }

        /// <summary>
        /// Packs the scope list at index 0 and the header at index 1. Any code reading e.Results in
        /// the completed event args relies on this order.
        /// </summary>
        private object[] OnEndListSecurityScopes(System.IAsyncResult result) {
            string[] ListSecurityScopesResult = base.GetDefaultValueForInitialization<string[]>();
            ServerInfoHeader retVal = this.EndListSecurityScopes(result, out ListSecurityScopesResult);
            return new object[] {
                    ListSecurityScopesResult,
                    retVal};
        }

        /// <summary>
        /// Raises ListSecurityScopesCompleted only when a handler is attached.
        /// </summary>
        private void OnListSecurityScopesCompleted(object state) {
            if ((this.ListSecurityScopesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListSecurityScopesCompleted(this, new ListSecurityScopesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ListSecurityScopesAsync(TrustedUserHeader TrustedUserHeader) {
            this.ListSecurityScopesAsync(TrustedUserHeader, null);
        }

        /// <summary>
        /// The last operation in this group follows the same pattern: cache three delegates, then
        /// queue the call through InvokeAsync with a one-element argument array.
        /// </summary>
        public void ListSecurityScopesAsync(TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginListSecurityScopesDelegate == null)) {
                this.onBeginListSecurityScopesDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginListSecurityScopes);
            }
            if ((this.onEndListSecurityScopesDelegate == null)) {
                this.onEndListSecurityScopesDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndListSecurityScopes);
            }
            if ((this.onListSecurityScopesCompletedDelegate == null)) {
                this.onListSecurityScopesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListSecurityScopesCompleted);
            }
            this.InvokeAsync(this.onBeginListSecurityScopesDelegate, new object[] {
                        TrustedUserHeader}, this.onEndListSecurityScopesDelegate, this.onListSecurityScopesCompletedDelegate, userState);
        }
    }
}
