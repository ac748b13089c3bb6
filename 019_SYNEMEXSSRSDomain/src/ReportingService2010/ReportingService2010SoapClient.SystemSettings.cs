/*
 * Exposes the report server's system-level SOAP operations (item history options, server
 * configuration info, the SSL flag, system properties and system policies) in three calling
 * styles. For each operation, an explicit interface member hands a full request message to the WCF
 * channel. A public synchronous wrapper builds that request from loose parameters and unpacks the
 * response into out parameters, and a Begin/End pair follows the IAsyncResult pattern over the
 * same messages. The event-based ...Async methods pass their arguments as an object array to
 * ClientBase.InvokeAsync, which calls an OnBegin handler to unpack them, an OnEnd handler to pack
 * the results into an array, and an OnCompleted handler that raises the public Completed event.
 * The three handler delegates per operation live in instance fields, are created on first use and
 * are shared by every later call on the same client; every wrapper returns the response's
 * ServerInfoHeader.
 */
namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    public partial class ReportingService2010SoapClient : System.ServiceModel.ClientBase<ReportingService2010Soap>, ReportingService2010Soap {

        /// <summary>
        /// Starts SetItemHistoryOptions in the event-based style and returns at once. The five
        /// arguments go into the array in exactly the order OnBeginSetItemHistoryOptions reads them
        /// back by index, so both sides must change together; userState comes back unchanged as the
        /// completed event's UserState.
        /// </summary>
        public void SetItemHistoryOptionsAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, bool EnableManualSnapshotCreation, bool KeepExecutionSnapshots, ScheduleDefinitionOrReference Item, object userState) {
            // Each of the three delegates is built only when its field is still null, so the first
            // event-based call of this operation creates them and every later call on this client
            // reuses the same instances.
            if ((this.onBeginSetItemHistoryOptionsDelegate == null)) {
                this.onBeginSetItemHistoryOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginSetItemHistoryOptions);
            }
            if ((this.onEndSetItemHistoryOptionsDelegate == null)) {
                this.onEndSetItemHistoryOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndSetItemHistoryOptions);
            }
            if ((this.onSetItemHistoryOptionsCompletedDelegate == null)) {
                // The completion handler is a SendOrPostCallback because ClientBase.InvokeAsync
                // posts it through the AsyncOperation it creates when the call starts, so the
                // Completed event runs on the synchronization context current at that moment, such
                // as a UI thread, not on the thread that finished the I/O.
                this.onSetItemHistoryOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetItemHistoryOptionsCompleted);
            }
            // InvokeAsync calls the begin delegate with this array, calls the end delegate when
            // the channel finishes, and passes the end delegate's result array, or the exception
            // it threw, to the completion callback inside an InvokeAsyncCompletedEventArgs.
            base.InvokeAsync(this.onBeginSetItemHistoryOptionsDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        EnableManualSnapshotCreation,
                        KeepExecutionSnapshots,
                        Item}, this.onEndSetItemHistoryOptionsDelegate, this.onSetItemHistoryOptionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member and the single point where the synchronous form of this
        /// operation reaches the channel; the attribute hides it from IntelliSense by default, so
        /// callers usually go through the public wrapper below or a ReportingService2010Soap
        /// reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemHistoryOptionsResponse ReportingService2010Soap.GetItemHistoryOptions(GetItemHistoryOptionsRequest request) {
            // base.Channel is the proxy ClientBase creates for the contract; request and response
            // are whole SOAP message objects, headers included, so no conversion happens at this
            // level.
            return base.Channel.GetItemHistoryOptions(request);
        }
        
        /// <summary>
        /// Blocking form. Only the trusted-user header and ItemPath are sent; the three history
        /// settings come back through out parameters and the server's ServerInfoHeader is the
        /// return value, so a caller that only wants the settings can ignore the result.
        /// </summary>
        public ServerInfoHeader GetItemHistoryOptions(TrustedUserHeader TrustedUserHeader, string ItemPath, out bool EnableManualSnapshotCreation, out bool KeepExecutionSnapshots, out ScheduleDefinitionOrReference Item) {
            GetItemHistoryOptionsRequest inValue = new GetItemHistoryOptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            // The cast is required because the message-typed overload is an explicit interface
            // implementation that cannot be called on this directly. A fault or communication
            // error thrown by the channel leaves this method before any out parameter is assigned.
            GetItemHistoryOptionsResponse retVal = ((ReportingService2010Soap)(this)).GetItemHistoryOptions(inValue);
            // All three out values are taken from the same response object, so they always
            // describe a single server reply.
            EnableManualSnapshotCreation = retVal.EnableManualSnapshotCreation;
            KeepExecutionSnapshots = retVal.KeepExecutionSnapshots;
            Item = retVal.Item;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Message-level Begin: returns once the channel has started the call, and callback fires
        /// when a reply or a failure is ready.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetItemHistoryOptions(GetItemHistoryOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetItemHistoryOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Loose-parameter Begin form that builds the same request as the synchronous wrapper; the
        /// returned IAsyncResult has to be handed to EndGetItemHistoryOptions to obtain the
        /// settings or the exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItemHistoryOptions(TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState) {
            GetItemHistoryOptionsRequest inValue = new GetItemHistoryOptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            // callback and asyncState go to the channel unchanged, so the IAsyncResult it returns
            // carries asyncState as its AsyncState.
            return ((ReportingService2010Soap)(this)).BeginGetItemHistoryOptions(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Hands result back to the channel, which returns the response message or rethrows the
        /// failure recorded for that call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemHistoryOptionsResponse ReportingService2010Soap.EndGetItemHistoryOptions(System.IAsyncResult result) {
            return base.Channel.EndGetItemHistoryOptions(result);
        }
        
        /// <summary>
        /// End counterpart of BeginGetItemHistoryOptions; it unpacks the same three fields in the
        /// same way as the synchronous wrapper, so both styles report identical values for the same
        /// reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetItemHistoryOptions(System.IAsyncResult result, out bool EnableManualSnapshotCreation, out bool KeepExecutionSnapshots, out ScheduleDefinitionOrReference Item) {
            GetItemHistoryOptionsResponse retVal = ((ReportingService2010Soap)(this)).EndGetItemHistoryOptions(result);
            EnableManualSnapshotCreation = retVal.EnableManualSnapshotCreation;
            KeepExecutionSnapshots = retVal.KeepExecutionSnapshots;
            Item = retVal.Item;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin handler for InvokeAsync. It reads index 0 as the header and index 1 as the path,
        /// mirroring the array built in GetItemHistoryOptionsAsync; if the slots were swapped, the
        /// cast to TrustedUserHeader would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetItemHistoryOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            return this.BeginGetItemHistoryOptions(TrustedUserHeader, ItemPath, callback, asyncState);
        }
        
        /// <summary>
        /// End handler for InvokeAsync; its array becomes e.Results in
        /// OnGetItemHistoryOptionsCompleted. The out values come first in declaration order and the
        /// header last, so a reply with manual snapshots on, snapshot history off and schedule S
        /// yields {true, false, S, header}.
        /// </summary>
        private object[] OnEndGetItemHistoryOptions(System.IAsyncResult result) {
            bool EnableManualSnapshotCreation;
            bool KeepExecutionSnapshots;
            ScheduleDefinitionOrReference Item;
            // If the call failed, EndGetItemHistoryOptions throws here; InvokeAsync then reports
            // that exception as the completion's Error instead of producing a result array.
            ServerInfoHeader retVal = this.EndGetItemHistoryOptions(result, out EnableManualSnapshotCreation, out KeepExecutionSnapshots, out Item);
            return new object[] {
                    EnableManualSnapshotCreation,
                    KeepExecutionSnapshots,
                    Item,
                    retVal};
        }
        
        /// <summary>
        /// Completion callback posted by InvokeAsync. When no handler is attached to
        /// GetItemHistoryOptionsCompleted, the results and any Error are discarded without an event
        /// being raised.
        /// </summary>
        private void OnGetItemHistoryOptionsCompleted(object state) {
            if ((this.GetItemHistoryOptionsCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs that InvokeAsync passes to this
                // callback; its Results array, Error, Cancelled flag and UserState are carried
                // unchanged into the operation-specific args.
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetItemHistoryOptionsCompleted(this, new GetItemHistoryOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without a user state; it passes null, so the completed args report a null
        /// UserState.
        /// </summary>
        public void GetItemHistoryOptionsAsync(TrustedUserHeader TrustedUserHeader, string ItemPath) {
            this.GetItemHistoryOptionsAsync(TrustedUserHeader, ItemPath, null);
        }
        
        /// <summary>
        /// Event-based form: returns immediately and delivers the three settings plus the server
        /// header through GetItemHistoryOptionsCompleted, on the context captured at this call.
        /// </summary>
        public void GetItemHistoryOptionsAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            if ((this.onBeginGetItemHistoryOptionsDelegate == null)) {
                this.onBeginGetItemHistoryOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginGetItemHistoryOptions);
            }
            if ((this.onEndGetItemHistoryOptionsDelegate == null)) {
                this.onEndGetItemHistoryOptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndGetItemHistoryOptions);
            }
            if ((this.onGetItemHistoryOptionsCompletedDelegate == null)) {
                this.onGetItemHistoryOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItemHistoryOptionsCompleted);
            }
            // The header must sit at index 0 and the path at index 1, which is what
            // OnBeginGetItemHistoryOptions expects.
            base.InvokeAsync(this.onBeginGetItemHistoryOptionsDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndGetItemHistoryOptionsDelegate, this.onGetItemHistoryOptionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for GetReportServerConfigInfo; it forwards the request message
        /// to the channel and returns the response untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReportServerConfigInfoResponse ReportingService2010Soap.GetReportServerConfigInfo(GetReportServerConfigInfoRequest request) {
            return base.Channel.GetReportServerConfigInfo(request);
        }
        
        /// <summary>
        /// Blocking form: sends the ScaleOut flag with the header, returns the configuration text
        /// through ServerConfigInfo and the ServerInfoHeader as the result.
        /// </summary>
        public ServerInfoHeader GetReportServerConfigInfo(TrustedUserHeader TrustedUserHeader, bool ScaleOut, out string ServerConfigInfo) {
            GetReportServerConfigInfoRequest inValue = new GetReportServerConfigInfoRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ScaleOut = ScaleOut;
            // Routed through the explicit interface member like the other wrappers, so every
            // synchronous call of this operation reaches base.Channel at one place.
            GetReportServerConfigInfoResponse retVal = ((ReportingService2010Soap)(this)).GetReportServerConfigInfo(inValue);
            ServerConfigInfo = retVal.ServerConfigInfo;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetReportServerConfigInfo(GetReportServerConfigInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReportServerConfigInfo(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form that builds the same request as the synchronous wrapper;
        /// EndGetReportServerConfigInfo must be called with the returned IAsyncResult to read
        /// ServerConfigInfo.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReportServerConfigInfo(TrustedUserHeader TrustedUserHeader, bool ScaleOut, System.AsyncCallback callback, object asyncState) {
            GetReportServerConfigInfoRequest inValue = new GetReportServerConfigInfoRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ScaleOut = ScaleOut;
            return ((ReportingService2010Soap)(this)).BeginGetReportServerConfigInfo(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Message-level End; returns the response or rethrows the channel's failure for this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReportServerConfigInfoResponse ReportingService2010Soap.EndGetReportServerConfigInfo(System.IAsyncResult result) {
            return base.Channel.EndGetReportServerConfigInfo(result);
        }
        
        /// <summary>
        /// Reads ServerConfigInfo from the response and returns the header, exactly as the blocking
        /// wrapper does.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetReportServerConfigInfo(System.IAsyncResult result, out string ServerConfigInfo) {
            GetReportServerConfigInfoResponse retVal = ((ReportingService2010Soap)(this)).EndGetReportServerConfigInfo(result);
            ServerConfigInfo = retVal.ServerConfigInfo;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin handler: inValues[1] was boxed from a bool by GetReportServerConfigInfoAsync, so
        /// the cast unboxes it; a null in that slot would throw NullReferenceException and any
        /// other type InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetReportServerConfigInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            bool ScaleOut = ((bool)(inValues[1]));
            return this.BeginGetReportServerConfigInfo(TrustedUserHeader, ScaleOut, callback, asyncState);
        }
        
        /// <summary>
        /// Packs {ServerConfigInfo, header}. Trace for GetReportServerConfigInfoAsync(h, true): the
        /// array {h, true} reaches OnBeginGetReportServerConfigInfo, which sends a request with
        /// ScaleOut true; when the reply arrives this method returns {configText, serverHeader},
        /// and InvokeAsync posts it to OnGetReportServerConfigInfoCompleted.
        /// </summary>
        private object[] OnEndGetReportServerConfigInfo(System.IAsyncResult result) {
            string ServerConfigInfo;
            ServerInfoHeader retVal = this.EndGetReportServerConfigInfo(result, out ServerConfigInfo);
            return new object[] {
                    ServerConfigInfo,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetReportServerConfigInfoCompleted only when a handler is attached. e.Results is
        /// passed along unread, so this method behaves the same whether the call succeeded, failed
        /// or was cancelled.
        /// </summary>
        private void OnGetReportServerConfigInfoCompleted(object state) {
            if ((this.GetReportServerConfigInfoCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetReportServerConfigInfoCompleted(this, new GetReportServerConfigInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without a user state; forwards null as userState.
        /// </summary>
        public void GetReportServerConfigInfoAsync(TrustedUserHeader TrustedUserHeader, bool ScaleOut) {
            this.GetReportServerConfigInfoAsync(TrustedUserHeader, ScaleOut, null);
        }
        
        /// <summary>
        /// Event-based form: returns at once and reports the configuration text through
        /// GetReportServerConfigInfoCompleted; the three handler delegates are created on the first
        /// call and cached.
        /// </summary>
        public void GetReportServerConfigInfoAsync(TrustedUserHeader TrustedUserHeader, bool ScaleOut, object userState) {
            if ((this.onBeginGetReportServerConfigInfoDelegate == null)) {
                this.onBeginGetReportServerConfigInfoDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginGetReportServerConfigInfo);
            }
            if ((this.onEndGetReportServerConfigInfoDelegate == null)) {
                this.onEndGetReportServerConfigInfoDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndGetReportServerConfigInfo);
            }
            if ((this.onGetReportServerConfigInfoCompletedDelegate == null)) {
                this.onGetReportServerConfigInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReportServerConfigInfoCompleted);
            }
            // ScaleOut is boxed into slot 1 here and unboxed in OnBeginGetReportServerConfigInfo,
            // so the slot order is shared by both methods.
            base.InvokeAsync(this.onBeginGetReportServerConfigInfoDelegate, new object[] {
                        TrustedUserHeader,
                        ScaleOut}, this.onEndGetReportServerConfigInfoDelegate, this.onGetReportServerConfigInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for IsSSLRequired; forwards the message to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IsSSLRequiredResponse ReportingService2010Soap.IsSSLRequired(IsSSLRequiredRequest request) {
            return base.Channel.IsSSLRequired(request);
        }
        
        /// <summary>
        /// Takes only the header. The server's answer comes back through IsSSLRequiredResult while
        /// the return value is the ServerInfoHeader, so the method's result is never the SSL flag
        /// itself.
        /// </summary>
        public ServerInfoHeader IsSSLRequired(TrustedUserHeader TrustedUserHeader, out bool IsSSLRequiredResult) {
            IsSSLRequiredRequest inValue = new IsSSLRequiredRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            IsSSLRequiredResponse retVal = ((ReportingService2010Soap)(this)).IsSSLRequired(inValue);
            IsSSLRequiredResult = retVal.IsSSLRequiredResult;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Message-level Begin for IsSSLRequired; callback fires when the reply or a failure is
        /// ready.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginIsSSLRequired(IsSSLRequiredRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsSSLRequired(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form that sends only the header; the flag is read later with EndIsSSLRequired.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsSSLRequired(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            IsSSLRequiredRequest inValue = new IsSSLRequiredRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010Soap)(this)).BeginIsSSLRequired(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Message-level End; returns the response or rethrows the failure of the call behind
        /// result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IsSSLRequiredResponse ReportingService2010Soap.EndIsSSLRequired(System.IAsyncResult result) {
            return base.Channel.EndIsSSLRequired(result);
        }
        
        /// <summary>
        /// Copies the flag from the response into the out parameter and returns the header,
        /// matching the synchronous wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndIsSSLRequired(System.IAsyncResult result, out bool IsSSLRequiredResult) {
            IsSSLRequiredResponse retVal = ((ReportingService2010Soap)(this)).EndIsSSLRequired(result);
            IsSSLRequiredResult = retVal.IsSSLRequiredResult;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// This operation packs a single argument, so only inValues[0] is read.
        /// </summary>
        private System.IAsyncResult OnBeginIsSSLRequired(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            return this.BeginIsSSLRequired(TrustedUserHeader, callback, asyncState);
        }
        
        /// <summary>
        /// Returns {IsSSLRequiredResult, header}, with the flag boxed into index 0 and the header
        /// at index 1.
        /// </summary>
        private object[] OnEndIsSSLRequired(System.IAsyncResult result) {
            bool IsSSLRequiredResult;
            ServerInfoHeader retVal = this.EndIsSSLRequired(result, out IsSSLRequiredResult);
            return new object[] {
                    IsSSLRequiredResult,
                    retVal};
        }
        
        /// <summary>
        /// Raises IsSSLRequiredCompleted with the posted results when a handler is attached; with
        /// no handler the outcome is discarded.
        /// </summary>
        private void OnIsSSLRequiredCompleted(object state) {
            if ((this.IsSSLRequiredCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.IsSSLRequiredCompleted(this, new IsSSLRequiredCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without a user state; forwards null as userState.
        /// </summary>
        public void IsSSLRequiredAsync(TrustedUserHeader TrustedUserHeader) {
            this.IsSSLRequiredAsync(TrustedUserHeader, null);
        }
        
        /// <summary>
        /// Event-based form; the outcome arrives through IsSSLRequiredCompleted on the context
        /// captured at this call.
        /// </summary>
        public void IsSSLRequiredAsync(TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginIsSSLRequiredDelegate == null)) {
                this.onBeginIsSSLRequiredDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginIsSSLRequired);
            }
            if ((this.onEndIsSSLRequiredDelegate == null)) {
                this.onEndIsSSLRequiredDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndIsSSLRequired);
            }
            if ((this.onIsSSLRequiredCompletedDelegate == null)) {
                this.onIsSSLRequiredCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsSSLRequiredCompleted);
            }
            // Single-element array, matching the one index OnBeginIsSSLRequired reads.
            base.InvokeAsync(this.onBeginIsSSLRequiredDelegate, new object[] {
                        TrustedUserHeader}, this.onEndIsSSLRequiredDelegate, this.onIsSSLRequiredCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for SetSystemProperties; forwards the message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetSystemPropertiesResponse ReportingService2010Soap.SetSystemProperties(SetSystemPropertiesRequest request) {
            return base.Channel.SetSystemProperties(request);
        }
        
        /// <summary>
        /// Write operation: Properties is placed in the request as given and only the
        /// ServerInfoHeader comes back, so a completed call without an exception is the only sign
        /// of success.
        /// </summary>
        public ServerInfoHeader SetSystemProperties(TrustedUserHeader TrustedUserHeader, Property[] Properties) {
            SetSystemPropertiesRequest inValue = new SetSystemPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Properties = Properties;
            SetSystemPropertiesResponse retVal = ((ReportingService2010Soap)(this)).SetSystemProperties(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Message-level Begin for SetSystemProperties.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginSetSystemProperties(SetSystemPropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSystemProperties(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form that builds the same request as the synchronous wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSystemProperties(TrustedUserHeader TrustedUserHeader, Property[] Properties, System.AsyncCallback callback, object asyncState) {
            SetSystemPropertiesRequest inValue = new SetSystemPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Properties = Properties;
            return ((ReportingService2010Soap)(this)).BeginSetSystemProperties(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Message-level End; rethrows the failure of the call if there was one.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetSystemPropertiesResponse ReportingService2010Soap.EndSetSystemProperties(System.IAsyncResult result) {
            return base.Channel.EndSetSystemProperties(result);
        }
        
        /// <summary>
        /// Has no out parameters because the response carries nothing but the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetSystemProperties(System.IAsyncResult result) {
            SetSystemPropertiesResponse retVal = ((ReportingService2010Soap)(this)).EndSetSystemProperties(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// inValues[1] is cast to Property[]; a null array passes the cast and is placed into the
        /// request as null.
        /// </summary>
        private System.IAsyncResult OnBeginSetSystemProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            Property[] Properties = ((Property[])(inValues[1]));
            return this.BeginSetSystemProperties(TrustedUserHeader, Properties, callback, asyncState);
        }
        
        /// <summary>
        /// One-slot result array, since the header is the only value this operation returns.
        /// </summary>
        private object[] OnEndSetSystemProperties(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndSetSystemProperties(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetSystemPropertiesCompleted with the posted results when a handler is attached.
        /// </summary>
        private void OnSetSystemPropertiesCompleted(object state) {
            if ((this.SetSystemPropertiesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSystemPropertiesCompleted(this, new SetSystemPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without a user state; forwards null as userState.
        /// </summary>
        public void SetSystemPropertiesAsync(TrustedUserHeader TrustedUserHeader, Property[] Properties) {
            this.SetSystemPropertiesAsync(TrustedUserHeader, Properties, null);
        }
        
        /// <summary>
        /// Event-based form; completion is reported only through SetSystemPropertiesCompleted.
        /// </summary>
        public void SetSystemPropertiesAsync(TrustedUserHeader TrustedUserHeader, Property[] Properties, object userState) {
            if ((this.onBeginSetSystemPropertiesDelegate == null)) {
                this.onBeginSetSystemPropertiesDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginSetSystemProperties);
            }
            if ((this.onEndSetSystemPropertiesDelegate == null)) {
                this.onEndSetSystemPropertiesDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndSetSystemProperties);
            }
            if ((this.onSetSystemPropertiesCompletedDelegate == null)) {
                this.onSetSystemPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSystemPropertiesCompleted);
            }
            base.InvokeAsync(this.onBeginSetSystemPropertiesDelegate, new object[] {
                        TrustedUserHeader,
                        Properties}, this.onEndSetSystemPropertiesDelegate, this.onSetSystemPropertiesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for GetSystemProperties; forwards the message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemPropertiesResponse ReportingService2010Soap.GetSystemProperties(GetSystemPropertiesRequest request) {
            return base.Channel.GetSystemProperties(request);
        }
        
        /// <summary>
        /// Properties names what to read and is sent as given; the answer comes back as a separate
        /// Values array through the out parameter, and this method does not write to the caller's
        /// Properties array.
        /// </summary>
        public ServerInfoHeader GetSystemProperties(TrustedUserHeader TrustedUserHeader, Property[] Properties, out Property[] Values) {
            GetSystemPropertiesRequest inValue = new GetSystemPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Properties = Properties;
            GetSystemPropertiesResponse retVal = ((ReportingService2010Soap)(this)).GetSystemProperties(inValue);
            Values = retVal.Values;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Message-level Begin for GetSystemProperties.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetSystemProperties(GetSystemPropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSystemProperties(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form with the same request shape as the synchronous wrapper; Values is read later
        /// with EndGetSystemProperties.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemProperties(TrustedUserHeader TrustedUserHeader, Property[] Properties, System.AsyncCallback callback, object asyncState) {
            GetSystemPropertiesRequest inValue = new GetSystemPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Properties = Properties;
            return ((ReportingService2010Soap)(this)).BeginGetSystemProperties(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Message-level End; returns the response or rethrows the call's failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemPropertiesResponse ReportingService2010Soap.EndGetSystemProperties(System.IAsyncResult result) {
            return base.Channel.EndGetSystemProperties(result);
        }
        
        /// <summary>
        /// Copies Values from the response and returns the header, as the synchronous form does.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetSystemProperties(System.IAsyncResult result, out Property[] Values) {
            GetSystemPropertiesResponse retVal = ((ReportingService2010Soap)(this)).EndGetSystemProperties(result);
            Values = retVal.Values;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads the header from index 0 and the Property[] from index 1, the order
        /// GetSystemPropertiesAsync packs them in.
        /// </summary>
        private System.IAsyncResult OnBeginGetSystemProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            Property[] Properties = ((Property[])(inValues[1]));
            return this.BeginGetSystemProperties(TrustedUserHeader, Properties, callback, asyncState);
        }
        
        /// <summary>
        /// Returns {Values, header}: the property array first, the header last.
        /// </summary>
        private object[] OnEndGetSystemProperties(System.IAsyncResult result) {
            Property[] Values;
            ServerInfoHeader retVal = this.EndGetSystemProperties(result, out Values);
            return new object[] {
                    Values,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetSystemPropertiesCompleted with the posted results when a handler is attached.
        /// </summary>
        private void OnGetSystemPropertiesCompleted(object state) {
            if ((this.GetSystemPropertiesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSystemPropertiesCompleted(this, new GetSystemPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without a user state; forwards null as userState.
        /// </summary>
        public void GetSystemPropertiesAsync(TrustedUserHeader TrustedUserHeader, Property[] Properties) {
            this.GetSystemPropertiesAsync(TrustedUserHeader, Properties, null);
        }
        
        /// <summary>
        /// Event-based form; the values arrive through GetSystemPropertiesCompleted.
        /// </summary>
        public void GetSystemPropertiesAsync(TrustedUserHeader TrustedUserHeader, Property[] Properties, object userState) {
            if ((this.onBeginGetSystemPropertiesDelegate == null)) {
                this.onBeginGetSystemPropertiesDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginGetSystemProperties);
            }
            if ((this.onEndGetSystemPropertiesDelegate == null)) {
                this.onEndGetSystemPropertiesDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndGetSystemProperties);
            }
            if ((this.onGetSystemPropertiesCompletedDelegate == null)) {
                this.onGetSystemPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemPropertiesCompleted);
            }
            base.InvokeAsync(this.onBeginGetSystemPropertiesDelegate, new object[] {
                        TrustedUserHeader,
                        Properties}, this.onEndGetSystemPropertiesDelegate, this.onGetSystemPropertiesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for SetSystemPolicies; forwards the message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetSystemPoliciesResponse ReportingService2010Soap.SetSystemPolicies(SetSystemPoliciesRequest request) {
            return base.Channel.SetSystemPolicies(request);
        }
        
        /// <summary>
        /// Sends the Policies array as given and receives only the ServerInfoHeader, so success
        /// shows only as the absence of an exception.
        /// </summary>
        public ServerInfoHeader SetSystemPolicies(TrustedUserHeader TrustedUserHeader, Policy[] Policies) {
            SetSystemPoliciesRequest inValue = new SetSystemPoliciesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Policies = Policies;
            SetSystemPoliciesResponse retVal = ((ReportingService2010Soap)(this)).SetSystemPolicies(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Message-level Begin for SetSystemPolicies.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginSetSystemPolicies(SetSystemPoliciesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSystemPolicies(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin form building the same request as the synchronous wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSystemPolicies(TrustedUserHeader TrustedUserHeader, Policy[] Policies, System.AsyncCallback callback, object asyncState) {
            SetSystemPoliciesRequest inValue = new SetSystemPoliciesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Policies = Policies;
            return ((ReportingService2010Soap)(this)).BeginSetSystemPolicies(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Message-level End; rethrows the call's failure if there was one.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetSystemPoliciesResponse ReportingService2010Soap.EndSetSystemPolicies(System.IAsyncResult result) {
            return base.Channel.EndSetSystemPolicies(result);
        }
        
        /// <summary>
        /// No out parameters, because the response holds only the header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetSystemPolicies(System.IAsyncResult result) {
            SetSystemPoliciesResponse retVal = ((ReportingService2010Soap)(this)).EndSetSystemPolicies(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads the header from index 0 and the Policy[] from index 1; a null array passes the
        /// cast unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginSetSystemPolicies(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            Policy[] Policies = ((Policy[])(inValues[1]));
            return this.BeginSetSystemPolicies(TrustedUserHeader, Policies, callback, asyncState);
        }
        
        /// <summary>
        /// One-slot result array holding only the header.
        /// </summary>
        private object[] OnEndSetSystemPolicies(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndSetSystemPolicies(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetSystemPoliciesCompleted with the posted results when a handler is attached.
        /// </summary>
        private void OnSetSystemPoliciesCompleted(object state) {
            if ((this.SetSystemPoliciesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSystemPoliciesCompleted(this, new SetSystemPoliciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without a user state; forwards null as userState.
        /// </summary>
        public void SetSystemPoliciesAsync(TrustedUserHeader TrustedUserHeader, Policy[] Policies) {
            this.SetSystemPoliciesAsync(TrustedUserHeader, Policies, null);
        }
        
        /// <summary>
        /// Event-based form; completion is reported through SetSystemPoliciesCompleted.
        /// </summary>
        public void SetSystemPoliciesAsync(TrustedUserHeader TrustedUserHeader, Policy[] Policies, object userState) {
            if ((this.onBeginSetSystemPoliciesDelegate == null)) {
                this.onBeginSetSystemPoliciesDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginSetSystemPolicies);
            }
            if ((this.onEndSetSystemPoliciesDelegate == null)) {
                this.onEndSetSystemPoliciesDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndSetSystemPolicies);
            }
            if ((this.onSetSystemPoliciesCompletedDelegate == null)) {
                this.onSetSystemPoliciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSystemPoliciesCompleted);
            }
            base.InvokeAsync(this.onBeginSetSystemPoliciesDelegate, new object[] {
                        TrustedUserHeader,
                        Policies}, this.onEndSetSystemPoliciesDelegate, this.onSetSystemPoliciesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member for GetSystemPolicies; forwards the message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemPoliciesResponse ReportingService2010Soap.GetSystemPolicies(GetSystemPoliciesRequest request) {
            return base.Channel.GetSystemPolicies(request);
        }
        
        /// <summary>
        /// Sends only the header; the system policies come back through the out parameter and the
        /// ServerInfoHeader as the return value.
        /// </summary>
        public ServerInfoHeader GetSystemPolicies(TrustedUserHeader TrustedUserHeader, out Policy[] Policies) {
            GetSystemPoliciesRequest inValue = new GetSystemPoliciesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            GetSystemPoliciesResponse retVal = ((ReportingService2010Soap)(this)).GetSystemPolicies(inValue);
            Policies = retVal.Policies;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Message-level Begin for GetSystemPolicies; request, callback and state go to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetSystemPolicies(GetSystemPoliciesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSystemPolicies(request, callback, asyncState);
        }
    }
}
