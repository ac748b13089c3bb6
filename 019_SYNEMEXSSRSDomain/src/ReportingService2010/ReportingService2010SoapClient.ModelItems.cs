/*
 * Implements the model-item operations of a WCF SOAP client in five calling styles per operation:
 * synchronous, Begin/End, and event-based Async. For each operation, an explicit interface member
 * passes a request message object to the channel that ClientBase manages. A public synchronous
 * wrapper builds that request from loose arguments, calls through the interface, and unpacks the
 * response into out parameters plus the ServerInfoHeader it returns. Begin/End wrappers do the
 * same split across an IAsyncResult. The Async methods pass lazily cached
 * OnBegin/OnEnd/OnCompleted delegates to ClientBase.InvokeAsync, which runs begin, then end, then
 * posts the completion callback that raises the matching Completed event.
 */
namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    public partial class ReportingService2010SoapClient : System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>, SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap {
        
        /// <summary>
        /// EndOperationDelegate target for the event-based SetModelItemPolicies flow. It finishes
        /// the call through EndSetModelItemPolicies and packs the single ServerInfoHeader into a
        /// one-element array, which becomes e.Results in the completion callback.
        /// </summary>
        private object[] OnEndSetModelItemPolicies(System.IAsyncResult result) {
            // Any fault or communication error thrown by the End call propagates out of here, and
            // InvokeAsync then reports it through the completion event's Error.
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndSetModelItemPolicies(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// SendOrPostCallback that InvokeAsync posts once the operation has ended. The state
        /// argument is always the ClientBase InvokeAsyncCompletedEventArgs that InvokeAsync built.
        /// </summary>
        private void OnSetModelItemPoliciesCompleted(object state) {
            // With no subscribers, the completion, including any error it carries, is silently
            // dropped.
            if ((this.SetModelItemPoliciesCompleted != null)) {
                // This cast only holds because InvokeAsync is the sole poster of this callback; it
                // is registered nowhere else in this class.
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied unchanged into the
                // operation-specific event args, so handlers see the array built in
                // OnEndSetModelItemPolicies.
                this.SetModelItemPoliciesCompleted(this, new SetModelItemPoliciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload: starts the event-based call with a null userState, so handlers
        /// cannot tell concurrent calls apart by token.
        /// </summary>
        public void SetModelItemPoliciesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, Policy[] Policies) {
            this.SetModelItemPoliciesAsync(TrustedUserHeader, Model, ModelItemID, Policies, null);
        }
        
        /// <summary>
        /// Event-based entry point: returns immediately, and the outcome arrives only through
        /// SetModelItemPoliciesCompleted.
        /// </summary>
        public void SetModelItemPoliciesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, Policy[] Policies, object userState) {
            // The three delegates are created on the first call and kept in fields, so later calls
            // reuse the same instances instead of allocating new ones.
            if ((this.onBeginSetModelItemPoliciesDelegate == null)) {
                this.onBeginSetModelItemPoliciesDelegate = new BeginOperationDelegate(this.OnBeginSetModelItemPolicies);
            }
            if ((this.onEndSetModelItemPoliciesDelegate == null)) {
                this.onEndSetModelItemPoliciesDelegate = new EndOperationDelegate(this.OnEndSetModelItemPolicies);
            }
            if ((this.onSetModelItemPoliciesCompletedDelegate == null)) {
                this.onSetModelItemPoliciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetModelItemPoliciesCompleted);
            }
            // The argument array order, header, model, item ID and policies, must match the
            // indices that OnBeginSetModelItemPolicies reads back when InvokeAsync calls it.
            this.InvokeAsync(this.onBeginSetModelItemPoliciesDelegate, new object[] {
                        TrustedUserHeader,
                        Model,
                        ModelItemID,
                        Policies}, this.onEndSetModelItemPoliciesDelegate, this.onSetModelItemPoliciesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member: the only place the synchronous GetModelItemPolicies call
        /// reaches base.Channel, which hands the request message to the underlying channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::SYNEMEX.SSRS.Domain.ReportingService2010.GetModelItemPoliciesResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.GetModelItemPolicies(global::SYNEMEX.SSRS.Domain.ReportingService2010.GetModelItemPoliciesRequest request) {
            return base.Channel.GetModelItemPolicies(request);
        }
        
        /// <summary>
        /// Synchronous wrapper: builds a request from the three inputs, sends it, and spreads the
        /// response over two out parameters and the return value.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader GetModelItemPolicies(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, out Policy[] Policies, out bool InheritParent) {
            global::SYNEMEX.SSRS.Domain.ReportingService2010.GetModelItemPoliciesRequest inValue = new global::SYNEMEX.SSRS.Domain.ReportingService2010.GetModelItemPoliciesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            // Casting to the interface is what reaches the explicit member above. Without the
            // cast, the name would resolve only to this public overload, whose signature differs.
            global::SYNEMEX.SSRS.Domain.ReportingService2010.GetModelItemPoliciesResponse retVal = ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).GetModelItemPolicies(inValue);
            // Both out values are copied straight from the response, so a policy array the server
            // leaves empty or null reaches the caller as is.
            Policies = retVal.Policies;
            InheritParent = retVal.InheritParent;
            // The header, not the policies, is the return value; callers wanting the policies must
            // read the out argument.
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Explicit APM begin member that hands the prepared request message to the channel
        /// together with the caller's callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginGetModelItemPolicies(global::SYNEMEX.SSRS.Domain.ReportingService2010.GetModelItemPoliciesRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetModelItemPolicies(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public APM begin: wraps the loose arguments in a request message and starts the call.
        /// Pair it with EndGetModelItemPolicies on the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetModelItemPolicies(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, System.AsyncCallback callback, object asyncState) {
            global::SYNEMEX.SSRS.Domain.ReportingService2010.GetModelItemPoliciesRequest inValue = new global::SYNEMEX.SSRS.Domain.ReportingService2010.GetModelItemPoliciesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            // The callback and asyncState pass through untouched, so the callback receives the
            // state the caller supplied.
            return ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginGetModelItemPolicies(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit APM end member: finishes the channel call and returns the whole response
        /// message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::SYNEMEX.SSRS.Domain.ReportingService2010.GetModelItemPoliciesResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndGetModelItemPolicies(global::System.IAsyncResult result) {
            return base.Channel.EndGetModelItemPolicies(result);
        }
        
        /// <summary>
        /// Public APM end: unpacks the response the same way as the synchronous wrapper, two out
        /// values plus the returned header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndGetModelItemPolicies(System.IAsyncResult result, out Policy[] Policies, out bool InheritParent) {
            global::SYNEMEX.SSRS.Domain.ReportingService2010.GetModelItemPoliciesResponse retVal = ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndGetModelItemPolicies(result);
            Policies = retVal.Policies;
            InheritParent = retVal.InheritParent;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// BeginOperationDelegate target: unpacks the object array built in
        /// GetModelItemPoliciesAsync by position and starts the call.
        /// </summary>
        private System.IAsyncResult OnBeginGetModelItemPolicies(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the header, 1 the model and 2 the item ID; reordering the array in
            // GetModelItemPoliciesAsync without changing these casts would throw
            // InvalidCastException or swap arguments.
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader paramHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string paramModel = ((string)(inValues[1]));
            string paramModelItemID = ((string)(inValues[2]));
            return this.BeginGetModelItemPolicies(paramHeader, paramModel, paramModelItemID, callback, asyncState);
        }
        
        /// <summary>
        /// EndOperationDelegate target: turns the out parameters and return value into the Results
        /// array for the completion event.
        /// </summary>
        private object[] OnEndGetModelItemPolicies(System.IAsyncResult result) {
            // Both locals start at default(T), null and false, and EndGetModelItemPolicies
            // overwrites them before they are used.
            SYNEMEX.SSRS.Domain.ReportingService2010.Policy[] outParam_paramPolicies = this.GetDefaultValueForInitialization<Policy[]>();
            bool outParam_paramInheritParent = this.GetDefaultValueForInitialization<bool>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndGetModelItemPolicies(result, out outParam_paramPolicies, out outParam_paramInheritParent);
            // Results layout: index 0 is the policy array, index 1 the boxed InheritParent flag,
            // and index 2 the ServerInfoHeader. Code that reads e.Results by position depends on
            // this order.
            return new object[] {
                    outParam_paramPolicies,
                    outParam_paramInheritParent,
                    retVal};
        }
        
        /// <summary>
        /// Completion callback posted by InvokeAsync; raises GetModelItemPoliciesCompleted only
        /// when a handler is attached.
        /// </summary>
        private void OnGetModelItemPoliciesCompleted(object state) {
            if ((this.GetModelItemPoliciesCompleted != null)) {
                // State is always the InvokeAsyncCompletedEventArgs produced by InvokeAsync for
                // this operation.
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetModelItemPoliciesCompleted(this, new GetModelItemPoliciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that starts the event-based call with a null userState.
        /// </summary>
        public void GetModelItemPoliciesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID) {
            this.GetModelItemPoliciesAsync(TrustedUserHeader, Model, ModelItemID, null);
        }
        
        /// <summary>
        /// Event-based GetModelItemPolicies: lazily caches its three delegates, then lets
        /// InvokeAsync drive the begin, end and completion steps.
        /// </summary>
        public void GetModelItemPoliciesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, object userState) {
            if ((this.onBeginGetModelItemPoliciesDelegate == null)) {
                this.onBeginGetModelItemPoliciesDelegate = new BeginOperationDelegate(this.OnBeginGetModelItemPolicies);
            }
            if ((this.onEndGetModelItemPoliciesDelegate == null)) {
                this.onEndGetModelItemPoliciesDelegate = new EndOperationDelegate(this.OnEndGetModelItemPolicies);
            }
            if ((this.onGetModelItemPoliciesCompletedDelegate == null)) {
                this.onGetModelItemPoliciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetModelItemPoliciesCompleted);
            }
            // Only three inputs are packed here; the out values exist only in the Results array
            // built by OnEndGetModelItemPolicies.
            this.InvokeAsync(this.onBeginGetModelItemPoliciesDelegate, new object[] {
                        TrustedUserHeader,
                        Model,
                        ModelItemID}, this.onEndGetModelItemPoliciesDelegate, this.onGetModelItemPoliciesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for GetUserModel that forwards the request message to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::SYNEMEX.SSRS.Domain.ReportingService2010.GetUserModelResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.GetUserModel(global::SYNEMEX.SSRS.Domain.ReportingService2010.GetUserModelRequest request) {
            return base.Channel.GetUserModel(request);
        }
        
        /// <summary>
        /// Synchronous GetUserModel: sends model and perspective, and returns the header with the
        /// definition bytes as an out parameter.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader GetUserModel(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string Perspective, out byte[] Definition) {
            global::SYNEMEX.SSRS.Domain.ReportingService2010.GetUserModelRequest inValue = new global::SYNEMEX.SSRS.Domain.ReportingService2010.GetUserModelRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            inValue.Perspective = Perspective;
            // The interface cast routes this call to the explicit member rather than back to this
            // overload.
            global::SYNEMEX.SSRS.Domain.ReportingService2010.GetUserModelResponse retVal = ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).GetUserModel(inValue);
            // The byte array comes back from the response as received; this method neither checks
            // nor parses its contents.
            Definition = retVal.Definition;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Explicit APM begin for GetUserModel; passes the request message, callback and state to
        /// the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginGetUserModel(global::SYNEMEX.SSRS.Domain.ReportingService2010.GetUserModelRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserModel(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public APM begin: packs model and perspective into a request message and starts the
        /// channel call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUserModel(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string Perspective, System.AsyncCallback callback, object asyncState) {
            global::SYNEMEX.SSRS.Domain.ReportingService2010.GetUserModelRequest inValue = new global::SYNEMEX.SSRS.Domain.ReportingService2010.GetUserModelRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            inValue.Perspective = Perspective;
            return ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginGetUserModel(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit APM end for GetUserModel that returns the complete response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::SYNEMEX.SSRS.Domain.ReportingService2010.GetUserModelResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndGetUserModel(global::System.IAsyncResult result) {
            return base.Channel.EndGetUserModel(result);
        }
        
        /// <summary>
        /// Public APM end: unpacks the definition bytes into the out parameter and returns the
        /// header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndGetUserModel(System.IAsyncResult result, out byte[] Definition) {
            global::SYNEMEX.SSRS.Domain.ReportingService2010.GetUserModelResponse retVal = ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndGetUserModel(result);
            Definition = retVal.Definition;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Rebuilds the typed arguments from GetUserModelAsync's array; index 2 holds the
        /// perspective here rather than an item ID.
        /// </summary>
        private System.IAsyncResult OnBeginGetUserModel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader paramHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string paramModel = ((string)(inValues[1]));
            string paramPerspective = ((string)(inValues[2]));
            return this.BeginGetUserModel(paramHeader, paramModel, paramPerspective, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes GetUserModel for InvokeAsync and returns the out value ahead of the header.
        /// </summary>
        private object[] OnEndGetUserModel(System.IAsyncResult result) {
            // Starts as null and is replaced by the response's definition during the End call.
            byte[] outParam_paramDefinition = this.GetDefaultValueForInitialization<byte[]>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndGetUserModel(result, out outParam_paramDefinition);
            // Results layout: index 0 is the definition bytes and index 1 the ServerInfoHeader.
            return new object[] {
                    outParam_paramDefinition,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetUserModelCompleted from the posted state; without a subscriber, the result and
        /// any error are discarded.
        /// </summary>
        private void OnGetUserModelCompleted(object state) {
            if ((this.GetUserModelCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUserModelCompleted(this, new GetUserModelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts GetUserModel event-style with no user state.
        /// </summary>
        public void GetUserModelAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string Perspective) {
            this.GetUserModelAsync(TrustedUserHeader, Model, Perspective, null);
        }
        
        /// <summary>
        /// Event-based GetUserModel; the delegate fields are filled on first use and reused
        /// afterwards.
        /// </summary>
        public void GetUserModelAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string Perspective, object userState) {
            if ((this.onBeginGetUserModelDelegate == null)) {
                this.onBeginGetUserModelDelegate = new BeginOperationDelegate(this.OnBeginGetUserModel);
            }
            if ((this.onEndGetUserModelDelegate == null)) {
                this.onEndGetUserModelDelegate = new EndOperationDelegate(this.OnEndGetUserModel);
            }
            if ((this.onGetUserModelCompletedDelegate == null)) {
                this.onGetUserModelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserModelCompleted);
            }
            // The order of header, model and perspective in this array must match the casts in
            // OnBeginGetUserModel.
            this.InvokeAsync(this.onBeginGetUserModelDelegate, new object[] {
                        TrustedUserHeader,
                        Model,
                        Perspective}, this.onEndGetUserModelDelegate, this.onGetUserModelCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for InheritModelItemParentSecurity that forwards the request
        /// message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::SYNEMEX.SSRS.Domain.ReportingService2010.InheritModelItemParentSecurityResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.InheritModelItemParentSecurity(global::SYNEMEX.SSRS.Domain.ReportingService2010.InheritModelItemParentSecurityRequest request) {
            return base.Channel.InheritModelItemParentSecurity(request);
        }
        
        /// <summary>
        /// Synchronous call whose response carries nothing besides the ServerInfoHeader, so that
        /// header is returned directly without a local.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader InheritModelItemParentSecurity(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID) {
            global::SYNEMEX.SSRS.Domain.ReportingService2010.InheritModelItemParentSecurityRequest inValue = new global::SYNEMEX.SSRS.Domain.ReportingService2010.InheritModelItemParentSecurityRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            // Reading ServerInfoHeader straight off the call's result means the response object is
            // not kept.
            return ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).InheritModelItemParentSecurity(inValue).ServerInfoHeader;
        }
        
        /// <summary>
        /// Explicit APM begin for InheritModelItemParentSecurity; forwards to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginInheritModelItemParentSecurity(global::SYNEMEX.SSRS.Domain.ReportingService2010.InheritModelItemParentSecurityRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInheritModelItemParentSecurity(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public APM begin: wraps model and item ID in a request message and starts the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginInheritModelItemParentSecurity(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, System.AsyncCallback callback, object asyncState) {
            global::SYNEMEX.SSRS.Domain.ReportingService2010.InheritModelItemParentSecurityRequest inValue = new global::SYNEMEX.SSRS.Domain.ReportingService2010.InheritModelItemParentSecurityRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            return ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginInheritModelItemParentSecurity(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit APM end returning the full InheritModelItemParentSecurity response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::SYNEMEX.SSRS.Domain.ReportingService2010.InheritModelItemParentSecurityResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndInheritModelItemParentSecurity(global::System.IAsyncResult result) {
            return base.Channel.EndInheritModelItemParentSecurity(result);
        }
        
        /// <summary>
        /// Public APM end: there are no out parameters, only the header taken from the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndInheritModelItemParentSecurity(System.IAsyncResult result) {
            return ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndInheritModelItemParentSecurity(result).ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks header, model and item ID from positions 0 to 2 of the InvokeAsync argument
        /// array.
        /// </summary>
        private System.IAsyncResult OnBeginInheritModelItemParentSecurity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader paramHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string paramModel = ((string)(inValues[1]));
            string paramModelItemID = ((string)(inValues[2]));
            return this.BeginInheritModelItemParentSecurity(paramHeader, paramModel, paramModelItemID, callback, asyncState);
        }
        
        /// <summary>
        /// Results for this operation hold one element, the ServerInfoHeader at index 0.
        /// </summary>
        private object[] OnEndInheritModelItemParentSecurity(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndInheritModelItemParentSecurity(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posts InheritModelItemParentSecurityCompleted with the copied Results, Error, Cancelled
        /// and UserState.
        /// </summary>
        private void OnInheritModelItemParentSecurityCompleted(object state) {
            if ((this.InheritModelItemParentSecurityCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.InheritModelItemParentSecurityCompleted(this, new InheritModelItemParentSecurityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState for the event-based call.
        /// </summary>
        public void InheritModelItemParentSecurityAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID) {
            this.InheritModelItemParentSecurityAsync(TrustedUserHeader, Model, ModelItemID, null);
        }
        
        /// <summary>
        /// Event-based InheritModelItemParentSecurity: caches its delegates on first call, then
        /// hands off to InvokeAsync.
        /// </summary>
        public void InheritModelItemParentSecurityAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, object userState) {
            if ((this.onBeginInheritModelItemParentSecurityDelegate == null)) {
                this.onBeginInheritModelItemParentSecurityDelegate = new BeginOperationDelegate(this.OnBeginInheritModelItemParentSecurity);
            }
            if ((this.onEndInheritModelItemParentSecurityDelegate == null)) {
                this.onEndInheritModelItemParentSecurityDelegate = new EndOperationDelegate(this.OnEndInheritModelItemParentSecurity);
            }
            if ((this.onInheritModelItemParentSecurityCompletedDelegate == null)) {
                this.onInheritModelItemParentSecurityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInheritModelItemParentSecurityCompleted);
            }
            // The three arguments are boxed into this array and read back by position in
            // OnBeginInheritModelItemParentSecurity.
            this.InvokeAsync(this.onBeginInheritModelItemParentSecurityDelegate, new object[] {
                        TrustedUserHeader,
                        Model,
                        ModelItemID}, this.onEndInheritModelItemParentSecurityDelegate, this.onInheritModelItemParentSecurityCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for SetModelDrillthroughReports that forwards the request to
        /// the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::SYNEMEX.SSRS.Domain.ReportingService2010.SetModelDrillthroughReportsResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.SetModelDrillthroughReports(global::SYNEMEX.SSRS.Domain.ReportingService2010.SetModelDrillthroughReportsRequest request) {
            return base.Channel.SetModelDrillthroughReports(request);
        }
        
        /// <summary>
        /// Synchronous setter: sends an array of drillthrough reports for one model item and
        /// returns the server header.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader SetModelDrillthroughReports(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, SYNEMEX.SSRS.Domain.ReportingService2010.ModelDrillthroughReport[] Reports) {
            global::SYNEMEX.SSRS.Domain.ReportingService2010.SetModelDrillthroughReportsRequest inValue = new global::SYNEMEX.SSRS.Domain.ReportingService2010.SetModelDrillthroughReportsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            // The array reference is placed in the request as given; nothing here checks whether
            // it is null or empty before sending.
            inValue.Reports = Reports;
            // The response carries only the header, so it is read directly from the call's result.
            return ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).SetModelDrillthroughReports(inValue).ServerInfoHeader;
        }
        
        /// <summary>
        /// Explicit APM begin for SetModelDrillthroughReports.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginSetModelDrillthroughReports(global::SYNEMEX.SSRS.Domain.ReportingService2010.SetModelDrillthroughReportsRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetModelDrillthroughReports(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public APM begin: builds the same four-field request as the synchronous setter and
        /// starts the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetModelDrillthroughReports(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, SYNEMEX.SSRS.Domain.ReportingService2010.ModelDrillthroughReport[] Reports, System.AsyncCallback callback, object asyncState) {
            global::SYNEMEX.SSRS.Domain.ReportingService2010.SetModelDrillthroughReportsRequest inValue = new global::SYNEMEX.SSRS.Domain.ReportingService2010.SetModelDrillthroughReportsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            inValue.Reports = Reports;
            return ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginSetModelDrillthroughReports(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit APM end returning the SetModelDrillthroughReports response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::SYNEMEX.SSRS.Domain.ReportingService2010.SetModelDrillthroughReportsResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndSetModelDrillthroughReports(global::System.IAsyncResult result) {
            return base.Channel.EndSetModelDrillthroughReports(result);
        }
        
        /// <summary>
        /// Public APM end that returns only the header from the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndSetModelDrillthroughReports(System.IAsyncResult result) {
            return ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndSetModelDrillthroughReports(result).ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks four positional arguments from SetModelDrillthroughReportsAsync's array before
        /// starting the call.
        /// </summary>
        private System.IAsyncResult OnBeginSetModelDrillthroughReports(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader paramHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string paramModel = ((string)(inValues[1]));
            string paramModelItemID = ((string)(inValues[2]));
            // Index 3 holds the reports array. A null element casts to a null array without error,
            // so a null from the caller reaches the request unchanged.
            SYNEMEX.SSRS.Domain.ReportingService2010.ModelDrillthroughReport[] paramReports = ((SYNEMEX.SSRS.Domain.ReportingService2010.ModelDrillthroughReport[])(inValues[3]));
            return this.BeginSetModelDrillthroughReports(paramHeader, paramModel, paramModelItemID, paramReports, callback, asyncState);
        }
        
        /// <summary>
        /// The single-element Results array holds the header at index 0.
        /// </summary>
        private object[] OnEndSetModelDrillthroughReports(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndSetModelDrillthroughReports(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetModelDrillthroughReportsCompleted when subscribed; otherwise the completion is
        /// ignored.
        /// </summary>
        private void OnSetModelDrillthroughReportsCompleted(object state) {
            if ((this.SetModelDrillthroughReportsCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetModelDrillthroughReportsCompleted(this, new SetModelDrillthroughReportsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload passing a null userState.
        /// </summary>
        public void SetModelDrillthroughReportsAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, SYNEMEX.SSRS.Domain.ReportingService2010.ModelDrillthroughReport[] Reports) {
            this.SetModelDrillthroughReportsAsync(TrustedUserHeader, Model, ModelItemID, Reports, null);
        }
        
        /// <summary>
        /// Event-based SetModelDrillthroughReports; delegates are created once and then reused for
        /// later calls.
        /// </summary>
        public void SetModelDrillthroughReportsAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, SYNEMEX.SSRS.Domain.ReportingService2010.ModelDrillthroughReport[] Reports, object userState) {
            if ((this.onBeginSetModelDrillthroughReportsDelegate == null)) {
                this.onBeginSetModelDrillthroughReportsDelegate = new BeginOperationDelegate(this.OnBeginSetModelDrillthroughReports);
            }
            if ((this.onEndSetModelDrillthroughReportsDelegate == null)) {
                this.onEndSetModelDrillthroughReportsDelegate = new EndOperationDelegate(this.OnEndSetModelDrillthroughReports);
            }
            if ((this.onSetModelDrillthroughReportsCompletedDelegate == null)) {
                this.onSetModelDrillthroughReportsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetModelDrillthroughReportsCompleted);
            }
            // Packs header, model, item ID and reports in the order
            // OnBeginSetModelDrillthroughReports expects.
            this.InvokeAsync(this.onBeginSetModelDrillthroughReportsDelegate, new object[] {
                        TrustedUserHeader,
                        Model,
                        ModelItemID,
                        Reports}, this.onEndSetModelDrillthroughReportsDelegate, this.onSetModelDrillthroughReportsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for ListModelDrillthroughReports that forwards to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelDrillthroughReportsResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.ListModelDrillthroughReports(global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelDrillthroughReportsRequest request) {
            return base.Channel.ListModelDrillthroughReports(request);
        }
        
        /// <summary>
        /// Synchronous lister: asks for one model item's drillthrough reports and returns them
        /// through the out parameter.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ListModelDrillthroughReports(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, out SYNEMEX.SSRS.Domain.ReportingService2010.ModelDrillthroughReport[] Reports) {
            global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelDrillthroughReportsRequest inValue = new global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelDrillthroughReportsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelDrillthroughReportsResponse retVal = ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).ListModelDrillthroughReports(inValue);
            // The reports array is taken from the response as received, which may be null when the
            // server returns none.
            Reports = retVal.Reports;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Explicit APM begin for ListModelDrillthroughReports.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginListModelDrillthroughReports(global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelDrillthroughReportsRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListModelDrillthroughReports(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public APM begin: builds a request from model and item ID and starts the channel call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListModelDrillthroughReports(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, System.AsyncCallback callback, object asyncState) {
            global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelDrillthroughReportsRequest inValue = new global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelDrillthroughReportsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            return ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginListModelDrillthroughReports(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit APM end that returns the ListModelDrillthroughReports response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelDrillthroughReportsResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndListModelDrillthroughReports(global::System.IAsyncResult result) {
            return base.Channel.EndListModelDrillthroughReports(result);
        }
        
        /// <summary>
        /// Public APM end: moves the reports into the out parameter and returns the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndListModelDrillthroughReports(System.IAsyncResult result, out SYNEMEX.SSRS.Domain.ReportingService2010.ModelDrillthroughReport[] Reports) {
            global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelDrillthroughReportsResponse retVal = ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndListModelDrillthroughReports(result);
            Reports = retVal.Reports;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads header, model and item ID from indices 0 to 2 of the InvokeAsync arguments.
        /// </summary>
        private System.IAsyncResult OnBeginListModelDrillthroughReports(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader paramHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string paramModel = ((string)(inValues[1]));
            string paramModelItemID = ((string)(inValues[2]));
            return this.BeginListModelDrillthroughReports(paramHeader, paramModel, paramModelItemID, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the listing for InvokeAsync and collects its out value together with the
        /// header.
        /// </summary>
        private object[] OnEndListModelDrillthroughReports(System.IAsyncResult result) {
            // The default null is replaced by the End call before the array is built.
            SYNEMEX.SSRS.Domain.ReportingService2010.ModelDrillthroughReport[] outParam_paramReports = this.GetDefaultValueForInitialization<SYNEMEX.SSRS.Domain.ReportingService2010.ModelDrillthroughReport[]>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndListModelDrillthroughReports(result, out outParam_paramReports);
            // Results layout: index 0 is the reports array and index 1 the ServerInfoHeader.
            return new object[] {
                    outParam_paramReports,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListModelDrillthroughReportsCompleted from the InvokeAsync state, if a handler is
        /// attached.
        /// </summary>
        private void OnListModelDrillthroughReportsCompleted(object state) {
            if ((this.ListModelDrillthroughReportsCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListModelDrillthroughReportsCompleted(this, new ListModelDrillthroughReportsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void ListModelDrillthroughReportsAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID) {
            this.ListModelDrillthroughReportsAsync(TrustedUserHeader, Model, ModelItemID, null);
        }
        
        /// <summary>
        /// Event-based ListModelDrillthroughReports: caches its delegates lazily, then runs through
        /// InvokeAsync.
        /// </summary>
        public void ListModelDrillthroughReportsAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, object userState) {
            if ((this.onBeginListModelDrillthroughReportsDelegate == null)) {
                this.onBeginListModelDrillthroughReportsDelegate = new BeginOperationDelegate(this.OnBeginListModelDrillthroughReports);
            }
            if ((this.onEndListModelDrillthroughReportsDelegate == null)) {
                this.onEndListModelDrillthroughReportsDelegate = new EndOperationDelegate(this.OnEndListModelDrillthroughReports);
            }
            if ((this.onListModelDrillthroughReportsCompletedDelegate == null)) {
                this.onListModelDrillthroughReportsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListModelDrillthroughReportsCompleted);
            }
            // The argument order must stay aligned with the casts in
            // OnBeginListModelDrillthroughReports.
            this.InvokeAsync(this.onBeginListModelDrillthroughReportsDelegate, new object[] {
                        TrustedUserHeader,
                        Model,
                        ModelItemID}, this.onEndListModelDrillthroughReportsDelegate, this.onListModelDrillthroughReportsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for ListModelItemChildren that forwards the request to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelItemChildrenResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.ListModelItemChildren(global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelItemChildrenRequest request) {
            return base.Channel.ListModelItemChildren(request);
        }
        
        /// <summary>
        /// Synchronous ListModelItemChildren: sends model, item ID and the Recursive flag, and
        /// returns the items through the out parameter.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ListModelItemChildren(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, bool Recursive, out SYNEMEX.SSRS.Domain.ReportingService2010.ModelItem[] ModelItems) {
            global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelItemChildrenRequest inValue = new global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelItemChildrenRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            // Recursive is copied into the request unchanged; this client does not act on it.
            inValue.Recursive = Recursive;
            global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelItemChildrenResponse retVal = ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).ListModelItemChildren(inValue);
            ModelItems = retVal.ModelItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Explicit APM begin for ListModelItemChildren.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginListModelItemChildren(global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelItemChildrenRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListModelItemChildren(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public APM begin: builds the four-field request, including Recursive, and starts the
        /// call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListModelItemChildren(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, bool Recursive, System.AsyncCallback callback, object asyncState) {
            global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelItemChildrenRequest inValue = new global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelItemChildrenRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Model = Model;
            inValue.ModelItemID = ModelItemID;
            inValue.Recursive = Recursive;
            return ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginListModelItemChildren(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit APM end returning the ListModelItemChildren response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelItemChildrenResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndListModelItemChildren(global::System.IAsyncResult result) {
            return base.Channel.EndListModelItemChildren(result);
        }
        
        /// <summary>
        /// Public APM end: moves the model items into the out parameter and returns the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndListModelItemChildren(System.IAsyncResult result, out SYNEMEX.SSRS.Domain.ReportingService2010.ModelItem[] ModelItems) {
            global::SYNEMEX.SSRS.Domain.ReportingService2010.ListModelItemChildrenResponse retVal = ((global::SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndListModelItemChildren(result);
            ModelItems = retVal.ModelItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks the InvokeAsync argument array for ListModelItemChildren, which carries the flag
        /// at index 3.
        /// </summary>
        private System.IAsyncResult OnBeginListModelItemChildren(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader paramHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string paramModel = ((string)(inValues[1]));
            string paramModelItemID = ((string)(inValues[2]));
            // Unboxing needs a boxed bool at index 3; the Async wrapper always boxes its bool
            // parameter there.
            bool paramRecursive = ((bool)(inValues[3]));
            return this.BeginListModelItemChildren(paramHeader, paramModel, paramModelItemID, paramRecursive, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes ListModelItemChildren for InvokeAsync and gathers the items and header.
        /// </summary>
        private object[] OnEndListModelItemChildren(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ModelItem[] outParam_paramModelItems = this.GetDefaultValueForInitialization<SYNEMEX.SSRS.Domain.ReportingService2010.ModelItem[]>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndListModelItemChildren(result, out outParam_paramModelItems);
            // Results layout: index 0 is the ModelItem array and index 1 the ServerInfoHeader.
            return new object[] {
                    outParam_paramModelItems,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListModelItemChildrenCompleted from the posted InvokeAsyncCompletedEventArgs when
        /// a handler exists.
        /// </summary>
        private void OnListModelItemChildrenCompleted(object state) {
            if ((this.ListModelItemChildrenCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListModelItemChildrenCompleted(this, new ListModelItemChildrenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts ListModelItemChildren event-style, passing null as userState to the overload that
        /// also takes a user state.
        /// </summary>
        public void ListModelItemChildrenAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, bool Recursive) {
            this.ListModelItemChildrenAsync(TrustedUserHeader, Model, ModelItemID, Recursive, null);
        }
    }
}
