/*
 * Exposes a group of remote report-server operations through one WCF client in three calling
 * styles: cache options, cache flushing, history snapshots, history limits and history options.
 * Each operation has an explicit interface member that forwards a request message to ClientBase's
 * channel. A public method packs loose arguments into that request and unpacks the response into a
 * return value plus out parameters, and a Begin/End pair serves the asynchronous-result pattern.
 * The event-based XxxAsync methods give private OnBegin/OnEnd adapters to ClientBase.InvokeAsync,
 * with arguments and results carried as object arrays whose positions must agree on both sides.
 * Completion adapters turn ClientBase's completion arguments into per-operation event args and
 * raise the matching Completed event.
 */
namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    using System;
    
    
    public partial class ReportingService2010SoapClient : System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>, SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap {
        
        /// <summary>
        /// End adapter that InvokeAsync calls for GetCacheOptions. It finishes the call and
        /// flattens its outputs into the object array that ClientBase later exposes as Results on
        /// the completion event. The order HasCache, Options, header fixes each value's index
        /// there: index 0 is the flag and index 2 is the header. Reordering this array changes what
        /// any reader of Results gets at each position.
        /// </summary>
        private object[] OnEndGetCacheOptions(System.IAsyncResult result) {
            // GetDefaultValueForInitialization returns default(T), here false and null. These
            // starting values are replaced by the out arguments of EndGetCacheOptions before
            // anything reads them.
            bool HasCache = this.GetDefaultValueForInitialization<bool>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ExpirationDefinition Options = this.GetDefaultValueForInitialization<SYNEMEX.SSRS.Domain.ReportingService2010.ExpirationDefinition>();
            // If the remote call failed, this End call throws instead of returning. InvokeAsync
            // catches that exception and reports it through the completion event's Error, so no
            // array is built for a failed call.
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ServerInfoHeaderValue = this.EndGetCacheOptions(result, out HasCache, out Options);
            return new object[] {
                    HasCache,
                    Options,
                    ServerInfoHeaderValue};
        }
        
        /// <summary>
        /// Runs after InvokeAsync's operation completes, posted through the SendOrPostCallback to
        /// the synchronization context that was current when the call began. With no subscriber
        /// nothing is raised, so that call's results and any error go unobserved.
        /// </summary>
        private void OnGetCacheOptionsCompleted(object state) {
            if ((this.GetCacheOptionsCompleted != null)) {
                // The state object is ClientBase's own completion arguments. The cast holds only
                // because InvokeAsync is what posts to this callback.
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState pass unchanged into the
                // operation-specific args. Subscribers therefore see the array built by
                // OnEndGetCacheOptions and the userState given to GetCacheOptionsAsync.
                this.GetCacheOptionsCompleted(this, new GetCacheOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that starts the call without a user state.
        /// </summary>
        public void GetCacheOptionsAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath) {
            // Passes null as userState, so completions of overlapping calls started through this
            // overload cannot be told apart by UserState.
            this.GetCacheOptionsAsync(TrustedUserHeader, ItemPath, null);
        }
        
        /// <summary>
        /// Starts GetCacheOptions without blocking and reports the outcome only through
        /// GetCacheOptionsCompleted. userState comes back unchanged as the event's UserState, which
        /// lets one handler match several overlapping calls.
        /// </summary>
        public void GetCacheOptionsAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            // The three adapter delegates are built on first use and kept in fields. Later calls
            // on the same client reuse those instances instead of allocating new ones.
            if ((this.onBeginGetCacheOptionsDelegate == null)) {
                this.onBeginGetCacheOptionsDelegate = new BeginOperationDelegate(this.OnBeginGetCacheOptions);
            }
            if ((this.onEndGetCacheOptionsDelegate == null)) {
                this.onEndGetCacheOptionsDelegate = new EndOperationDelegate(this.OnEndGetCacheOptions);
            }
            if ((this.onGetCacheOptionsCompletedDelegate == null)) {
                this.onGetCacheOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCacheOptionsCompleted);
            }
            // This array becomes the inValues of OnBeginGetCacheOptions. Its positions,
            // TrustedUserHeader first and ItemPath second, are the contract between the two
            // methods.
            this.InvokeAsync(this.onBeginGetCacheOptionsDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndGetCacheOptionsDelegate, this.onGetCacheOptionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface implementation that sends the request message as it is over
        /// ClientBase's channel and returns the raw response. EditorBrowsable Advanced keeps it out
        /// of default IntelliSense listings; the public overload with loose arguments is the usual
        /// entry point.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.FlushCacheResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.FlushCache(SYNEMEX.SSRS.Domain.ReportingService2010.FlushCacheRequest request) {
            // base.Channel is the proxy ClientBase maintains for this endpoint, so every calling
            // style of FlushCache ends up at this one call.
            return base.Channel.FlushCache(request);
        }
        
        /// <summary>
        /// Synchronous FlushCache: wraps the two loose arguments in a FlushCacheRequest and blocks
        /// until the response arrives. It returns only the response's ServerInfoHeader. A fault or
        /// transport failure surfaces as an exception from the channel call.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader FlushCache(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath) {
            SYNEMEX.SSRS.Domain.ReportingService2010.FlushCacheRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.FlushCacheRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            // The cast to the interface is needed because explicit implementations cannot be
            // called through the class type. The call therefore still runs through the member
            // above and base.Channel.
            SYNEMEX.SSRS.Domain.ReportingService2010.FlushCacheResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).FlushCache(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Asynchronous-result start for the request-message form. The callback and asyncState go
        /// to the channel untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginFlushCache(SYNEMEX.SSRS.Domain.ReportingService2010.FlushCacheRequest request, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult returned here is the token that must later reach EndFlushCache to
            // collect the response.
            return base.Channel.BeginFlushCache(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half of FlushCache for loose arguments: builds the same request as the synchronous
        /// overload and starts it through the interface member. Each call should be paired with one
        /// EndFlushCache on the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFlushCache(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.FlushCacheRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.FlushCacheRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            // The callback runs once the channel finishes, and asyncState is available on the
            // IAsyncResult it receives.
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginFlushCache(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call started by BeginFlushCache and returns the raw response.
        /// Following the asynchronous-result pattern, it waits if the call is still running and
        /// rethrows if the call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.FlushCacheResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndFlushCache(System.IAsyncResult result) {
            return base.Channel.EndFlushCache(result);
        }
        
        /// <summary>
        /// Unwraps a finished FlushCache into its ServerInfoHeader, so the Begin/End path returns
        /// the same value as the synchronous overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndFlushCache(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.FlushCacheResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndFlushCache(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin adapter for InvokeAsync: unpacks the argument array built by FlushCacheAsync by
        /// position and starts the call. An element of the wrong type fails its cast with
        /// InvalidCastException before any request is sent.
        /// </summary>
        private System.IAsyncResult OnBeginFlushCache(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            // callback and asyncState are supplied by InvokeAsync, which relies on them to run
            // OnEndFlushCache when the channel completes.
            return this.BeginFlushCache(TrustedUserHeader, ItemPath, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter for FlushCacheAsync.
        /// </summary>
        private object[] OnEndFlushCache(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ServerInfoHeaderValue = this.EndFlushCache(result);
            // The single header value becomes element 0 of the Results array delivered to
            // FlushCacheCompleted.
            return new object[] {
                    ServerInfoHeaderValue};
        }
        
        /// <summary>
        /// Raises FlushCacheCompleted after InvokeAsync finishes. When no handler is attached, the
        /// outcome, including any error, is discarded.
        /// </summary>
        private void OnFlushCacheCompleted(object state) {
            if ((this.FlushCacheCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                // The event args receive Results, Error, Cancelled and UserState exactly as
                // ClientBase produced them.
                this.FlushCacheCompleted(this, new FlushCacheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without a user state.
        /// </summary>
        public void FlushCacheAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath) {
            // Forwards null, which then appears as the completion event's UserState.
            this.FlushCacheAsync(TrustedUserHeader, ItemPath, null);
        }
        
        /// <summary>
        /// Event-based FlushCache: returns at once and reports only through FlushCacheCompleted, on
        /// the synchronization context current at this call.
        /// </summary>
        public void FlushCacheAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            // Lazily creates the adapters. Once set, these fields keep pointing at this instance's
            // methods for its lifetime.
            if ((this.onBeginFlushCacheDelegate == null)) {
                this.onBeginFlushCacheDelegate = new BeginOperationDelegate(this.OnBeginFlushCache);
            }
            if ((this.onEndFlushCacheDelegate == null)) {
                this.onEndFlushCacheDelegate = new EndOperationDelegate(this.OnEndFlushCache);
            }
            if ((this.onFlushCacheCompletedDelegate == null)) {
                this.onFlushCacheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFlushCacheCompleted);
            }
            // The two-element array is the inValues that OnBeginFlushCache unpacks:
            // TrustedUserHeader at index 0 and ItemPath at index 1.
            this.InvokeAsync(this.onBeginFlushCacheDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndFlushCacheDelegate, this.onFlushCacheCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Request-message form of CreateItemHistorySnapshot, hidden from default listings and
        /// forwarded straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.CreateItemHistorySnapshotResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.CreateItemHistorySnapshot(SYNEMEX.SSRS.Domain.ReportingService2010.CreateItemHistorySnapshotRequest request) {
            return base.Channel.CreateItemHistorySnapshot(request);
        }
        
        /// <summary>
        /// Synchronous CreateItemHistorySnapshot: sends the header and path, copies the response's
        /// HistoryID and Warnings into the out parameters, and returns its ServerInfoHeader. The
        /// outs are assigned only after the call returns, so a thrown exception leaves nothing for
        /// the caller to read.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader CreateItemHistorySnapshot(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, out string HistoryID, out SYNEMEX.SSRS.Domain.ReportingService2010.Warning[] Warnings) {
            SYNEMEX.SSRS.Domain.ReportingService2010.CreateItemHistorySnapshotRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.CreateItemHistorySnapshotRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            SYNEMEX.SSRS.Domain.ReportingService2010.CreateItemHistorySnapshotResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).CreateItemHistorySnapshot(inValue);
            // The outputs travel inside the response object, so they are lifted from retVal here
            // and passed on as the response holds them.
            HistoryID = retVal.HistoryID;
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the request-message form on the channel; callback and asyncState pass through
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginCreateItemHistorySnapshot(SYNEMEX.SSRS.Domain.ReportingService2010.CreateItemHistorySnapshotRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateItemHistorySnapshot(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half for loose arguments. It sends the same request the synchronous overload
        /// builds, and its result must go to EndCreateItemHistorySnapshot.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateItemHistorySnapshot(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.CreateItemHistorySnapshotRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.CreateItemHistorySnapshotRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginCreateItemHistorySnapshot(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the channel call and returns the raw response, which still holds HistoryID,
        /// Warnings and the header together.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.CreateItemHistorySnapshotResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndCreateItemHistorySnapshot(System.IAsyncResult result) {
            return base.Channel.EndCreateItemHistorySnapshot(result);
        }
        
        /// <summary>
        /// End half with the same output shape as the synchronous overload: HistoryID and Warnings
        /// as out parameters, and ServerInfoHeader as the return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndCreateItemHistorySnapshot(System.IAsyncResult result, out string HistoryID, out SYNEMEX.SSRS.Domain.ReportingService2010.Warning[] Warnings) {
            SYNEMEX.SSRS.Domain.ReportingService2010.CreateItemHistorySnapshotResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndCreateItemHistorySnapshot(result);
            HistoryID = retVal.HistoryID;
            Warnings = retVal.Warnings;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin adapter that reads back the header at index 0 and the path at index 1 from the
        /// array built in CreateItemHistorySnapshotAsync.
        /// </summary>
        private System.IAsyncResult OnBeginCreateItemHistorySnapshot(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            return this.BeginCreateItemHistorySnapshot(TrustedUserHeader, ItemPath, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter for CreateItemHistorySnapshotAsync. The outputs become Results in the order
        /// HistoryID, Warnings, header, so index 0 holds the new history ID and index 2 the header.
        /// </summary>
        private object[] OnEndCreateItemHistorySnapshot(System.IAsyncResult result) {
            // These are default(T) placeholders, null for both, that EndCreateItemHistorySnapshot
            // overwrites through its out parameters.
            string HistoryID = this.GetDefaultValueForInitialization<string>();
            SYNEMEX.SSRS.Domain.ReportingService2010.Warning[] Warnings = this.GetDefaultValueForInitialization<SYNEMEX.SSRS.Domain.ReportingService2010.Warning[]>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ServerInfoHeaderValue = this.EndCreateItemHistorySnapshot(result, out HistoryID, out Warnings);
            return new object[] {
                    HistoryID,
                    Warnings,
                    ServerInfoHeaderValue};
        }
        
        /// <summary>
        /// Raises CreateItemHistorySnapshotCompleted with ClientBase's completion data. If no
        /// handler is attached, the returned HistoryID is not seen by anyone.
        /// </summary>
        private void OnCreateItemHistorySnapshotCompleted(object state) {
            if ((this.CreateItemHistorySnapshotCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                // The event args wrap e.Results, which is the three-element array from
                // OnEndCreateItemHistorySnapshot.
                this.CreateItemHistorySnapshotCompleted(this, new CreateItemHistorySnapshotCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that forwards a null user state.
        /// </summary>
        public void CreateItemHistorySnapshotAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath) {
            this.CreateItemHistorySnapshotAsync(TrustedUserHeader, ItemPath, null);
        }
        
        /// <summary>
        /// Event-based CreateItemHistorySnapshot: returns immediately, and the new HistoryID
        /// arrives later in the completion event's Results.
        /// </summary>
        public void CreateItemHistorySnapshotAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            // Adapters are created once per client and reused on later calls.
            if ((this.onBeginCreateItemHistorySnapshotDelegate == null)) {
                this.onBeginCreateItemHistorySnapshotDelegate = new BeginOperationDelegate(this.OnBeginCreateItemHistorySnapshot);
            }
            if ((this.onEndCreateItemHistorySnapshotDelegate == null)) {
                this.onEndCreateItemHistorySnapshotDelegate = new EndOperationDelegate(this.OnEndCreateItemHistorySnapshot);
            }
            if ((this.onCreateItemHistorySnapshotCompletedDelegate == null)) {
                this.onCreateItemHistorySnapshotCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateItemHistorySnapshotCompleted);
            }
            // The inValues for OnBeginCreateItemHistorySnapshot, with header first and path
            // second.
            this.InvokeAsync(this.onBeginCreateItemHistorySnapshotDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndCreateItemHistorySnapshotDelegate, this.onCreateItemHistorySnapshotCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Request-message form of DeleteItemHistorySnapshot, forwarded as is to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemHistorySnapshotResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.DeleteItemHistorySnapshot(SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemHistorySnapshotRequest request) {
            return base.Channel.DeleteItemHistorySnapshot(request);
        }
        
        /// <summary>
        /// Synchronous DeleteItemHistorySnapshot: three inputs go into the request, with HistoryID
        /// naming the snapshot under ItemPath. Only the ServerInfoHeader comes back, so success is
        /// signalled by the absence of an exception.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader DeleteItemHistorySnapshot(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, string HistoryID) {
            SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemHistorySnapshotRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemHistorySnapshotRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.HistoryID = HistoryID;
            SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemHistorySnapshotResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).DeleteItemHistorySnapshot(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the request-message form; the IAsyncResult must later go to
        /// EndDeleteItemHistorySnapshot.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginDeleteItemHistorySnapshot(SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemHistorySnapshotRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteItemHistorySnapshot(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half for loose arguments. It builds the three-field request exactly as the
        /// synchronous overload does.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteItemHistorySnapshot(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, string HistoryID, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemHistorySnapshotRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemHistorySnapshotRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.HistoryID = HistoryID;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginDeleteItemHistorySnapshot(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and returns the raw response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemHistorySnapshotResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndDeleteItemHistorySnapshot(System.IAsyncResult result) {
            return base.Channel.EndDeleteItemHistorySnapshot(result);
        }
        
        /// <summary>
        /// Returns just the header from a finished delete, matching the synchronous overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndDeleteItemHistorySnapshot(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemHistorySnapshotResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndDeleteItemHistorySnapshot(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads three positional arguments. HistoryID sits at index 2, after the header and path,
        /// matching the array built in DeleteItemHistorySnapshotAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteItemHistorySnapshot(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            string HistoryID = ((string)(inValues[2]));
            return this.BeginDeleteItemHistorySnapshot(TrustedUserHeader, ItemPath, HistoryID, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter whose Results array has one element, the header at index 0.
        /// </summary>
        private object[] OnEndDeleteItemHistorySnapshot(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ServerInfoHeaderValue = this.EndDeleteItemHistorySnapshot(result);
            return new object[] {
                    ServerInfoHeaderValue};
        }
        
        /// <summary>
        /// Raises DeleteItemHistorySnapshotCompleted. Without a subscriber, a failed delete goes
        /// unnoticed because Error is never read.
        /// </summary>
        private void OnDeleteItemHistorySnapshotCompleted(object state) {
            if ((this.DeleteItemHistorySnapshotCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteItemHistorySnapshotCompleted(this, new DeleteItemHistorySnapshotCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that forwards a null user state.
        /// </summary>
        public void DeleteItemHistorySnapshotAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, string HistoryID) {
            this.DeleteItemHistorySnapshotAsync(TrustedUserHeader, ItemPath, HistoryID, null);
        }
        
        /// <summary>
        /// Event-based DeleteItemHistorySnapshot. The adapters are created on first use and then
        /// reused.
        /// </summary>
        public void DeleteItemHistorySnapshotAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, string HistoryID, object userState) {
            if ((this.onBeginDeleteItemHistorySnapshotDelegate == null)) {
                this.onBeginDeleteItemHistorySnapshotDelegate = new BeginOperationDelegate(this.OnBeginDeleteItemHistorySnapshot);
            }
            if ((this.onEndDeleteItemHistorySnapshotDelegate == null)) {
                this.onEndDeleteItemHistorySnapshotDelegate = new EndOperationDelegate(this.OnEndDeleteItemHistorySnapshot);
            }
            if ((this.onDeleteItemHistorySnapshotCompletedDelegate == null)) {
                this.onDeleteItemHistorySnapshotCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteItemHistorySnapshotCompleted);
            }
            // Three-element inValues. Inserting an argument ahead of HistoryID would shift its
            // index and break the cast in OnBeginDeleteItemHistorySnapshot.
            this.InvokeAsync(this.onBeginDeleteItemHistorySnapshotDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        HistoryID}, this.onEndDeleteItemHistorySnapshotDelegate, this.onDeleteItemHistorySnapshotCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Request-message form of SetItemHistoryLimit, forwarded to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryLimitResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.SetItemHistoryLimit(SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryLimitRequest request) {
            return base.Channel.SetItemHistoryLimit(request);
        }
        
        /// <summary>
        /// Synchronous SetItemHistoryLimit: UseSystem and HistoryLimit pass into the request
        /// unchanged. Nothing on this side checks their range, so any int, including 0 or a
        /// negative value, reaches the server as given.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader SetItemHistoryLimit(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, bool UseSystem, int HistoryLimit) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryLimitRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryLimitRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.UseSystem = UseSystem;
            inValue.HistoryLimit = HistoryLimit;
            SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryLimitResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).SetItemHistoryLimit(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the request-message form on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginSetItemHistoryLimit(SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryLimitRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetItemHistoryLimit(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half for loose arguments. It builds the four-field request and starts it through
        /// the interface member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetItemHistoryLimit(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, bool UseSystem, int HistoryLimit, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryLimitRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryLimitRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.UseSystem = UseSystem;
            inValue.HistoryLimit = HistoryLimit;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginSetItemHistoryLimit(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call started by BeginSetItemHistoryLimit.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryLimitResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndSetItemHistoryLimit(System.IAsyncResult result) {
            return base.Channel.EndSetItemHistoryLimit(result);
        }
        
        /// <summary>
        /// Returns the header of a finished SetItemHistoryLimit.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndSetItemHistoryLimit(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryLimitResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndSetItemHistoryLimit(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// The bool and int arrive boxed in the object array and are unboxed here. For example,
        /// SetItemHistoryLimitAsync(h, "/Sales", false, 5) yields inValues {h, "/Sales", false, 5},
        /// so index 2 unboxes to false and index 3 to 5. Unboxing requires the exact boxed type, so
        /// a long stored at index 3 would throw.
        /// </summary>
        private System.IAsyncResult OnBeginSetItemHistoryLimit(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            bool UseSystem = ((bool)(inValues[2]));
            int HistoryLimit = ((int)(inValues[3]));
            return this.BeginSetItemHistoryLimit(TrustedUserHeader, ItemPath, UseSystem, HistoryLimit, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter; Results holds only the header at index 0.
        /// </summary>
        private object[] OnEndSetItemHistoryLimit(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ServerInfoHeaderValue = this.EndSetItemHistoryLimit(result);
            return new object[] {
                    ServerInfoHeaderValue};
        }
        
        /// <summary>
        /// Raises SetItemHistoryLimitCompleted with ClientBase's completion data, if anyone
        /// subscribed.
        /// </summary>
        private void OnSetItemHistoryLimitCompleted(object state) {
            if ((this.SetItemHistoryLimitCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetItemHistoryLimitCompleted(this, new SetItemHistoryLimitCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that forwards a null user state.
        /// </summary>
        public void SetItemHistoryLimitAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, bool UseSystem, int HistoryLimit) {
            this.SetItemHistoryLimitAsync(TrustedUserHeader, ItemPath, UseSystem, HistoryLimit, null);
        }
        
        /// <summary>
        /// Event-based SetItemHistoryLimit. It shares the lazily created adapter fields across
        /// calls.
        /// </summary>
        public void SetItemHistoryLimitAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, bool UseSystem, int HistoryLimit, object userState) {
            if ((this.onBeginSetItemHistoryLimitDelegate == null)) {
                this.onBeginSetItemHistoryLimitDelegate = new BeginOperationDelegate(this.OnBeginSetItemHistoryLimit);
            }
            if ((this.onEndSetItemHistoryLimitDelegate == null)) {
                this.onEndSetItemHistoryLimitDelegate = new EndOperationDelegate(this.OnEndSetItemHistoryLimit);
            }
            if ((this.onSetItemHistoryLimitCompletedDelegate == null)) {
                this.onSetItemHistoryLimitCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetItemHistoryLimitCompleted);
            }
            // UseSystem and HistoryLimit are boxed as they enter this array. The order header,
            // path, UseSystem, HistoryLimit is the one OnBeginSetItemHistoryLimit reads back.
            this.InvokeAsync(this.onBeginSetItemHistoryLimitDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        UseSystem,
                        HistoryLimit}, this.onEndSetItemHistoryLimitDelegate, this.onSetItemHistoryLimitCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Request-message form of GetItemHistoryLimit, forwarded to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.GetItemHistoryLimitResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.GetItemHistoryLimit(SYNEMEX.SSRS.Domain.ReportingService2010.GetItemHistoryLimitRequest request) {
            return base.Channel.GetItemHistoryLimit(request);
        }
        
        /// <summary>
        /// Synchronous GetItemHistoryLimit: sends only the path and header, then copies the three
        /// outputs from the response fields with the same names.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader GetItemHistoryLimit(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, out int HistoryLimit, out bool IsSystem, out int SystemLimit) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetItemHistoryLimitRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.GetItemHistoryLimitRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            SYNEMEX.SSRS.Domain.ReportingService2010.GetItemHistoryLimitResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).GetItemHistoryLimit(inValue);
            HistoryLimit = retVal.HistoryLimit;
            IsSystem = retVal.IsSystem;
            SystemLimit = retVal.SystemLimit;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginGetItemHistoryLimit(SYNEMEX.SSRS.Domain.ReportingService2010.GetItemHistoryLimitRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetItemHistoryLimit(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half for loose arguments. Its results are collected through EndGetItemHistoryLimit
        /// with three out parameters.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItemHistoryLimit(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetItemHistoryLimitRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.GetItemHistoryLimitRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginGetItemHistoryLimit(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and returns the raw response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.GetItemHistoryLimitResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndGetItemHistoryLimit(System.IAsyncResult result) {
            return base.Channel.EndGetItemHistoryLimit(result);
        }
        
        /// <summary>
        /// Gives the three outputs and the header the same shape as the synchronous overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndGetItemHistoryLimit(System.IAsyncResult result, out int HistoryLimit, out bool IsSystem, out int SystemLimit) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetItemHistoryLimitResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndGetItemHistoryLimit(result);
            HistoryLimit = retVal.HistoryLimit;
            IsSystem = retVal.IsSystem;
            SystemLimit = retVal.SystemLimit;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin adapter that reads the header at index 0 and the path at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetItemHistoryLimit(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            return this.BeginGetItemHistoryLimit(TrustedUserHeader, ItemPath, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter with the widest output in this group: Results holds HistoryLimit, IsSystem,
        /// SystemLimit and the header at indexes 0 to 3. For a response with HistoryLimit 10,
        /// IsSystem false and SystemLimit 60, the array is {10, false, 60, header}, with the ints
        /// and the bool boxed.
        /// </summary>
        private object[] OnEndGetItemHistoryLimit(System.IAsyncResult result) {
            // default(T) placeholders, 0, false and 0, that EndGetItemHistoryLimit overwrites.
            int HistoryLimit = this.GetDefaultValueForInitialization<int>();
            bool IsSystem = this.GetDefaultValueForInitialization<bool>();
            int SystemLimit = this.GetDefaultValueForInitialization<int>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ServerInfoHeaderValue = this.EndGetItemHistoryLimit(result, out HistoryLimit, out IsSystem, out SystemLimit);
            return new object[] {
                    HistoryLimit,
                    IsSystem,
                    SystemLimit,
                    ServerInfoHeaderValue};
        }
        
        /// <summary>
        /// Raises GetItemHistoryLimitCompleted, passing ClientBase's four-element Results on
        /// unchanged.
        /// </summary>
        private void OnGetItemHistoryLimitCompleted(object state) {
            if ((this.GetItemHistoryLimitCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetItemHistoryLimitCompleted(this, new GetItemHistoryLimitCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that forwards a null user state.
        /// </summary>
        public void GetItemHistoryLimitAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath) {
            this.GetItemHistoryLimitAsync(TrustedUserHeader, ItemPath, null);
        }
        
        /// <summary>
        /// Event-based GetItemHistoryLimit: returns at once, and the limits arrive later in the
        /// completion event.
        /// </summary>
        public void GetItemHistoryLimitAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            if ((this.onBeginGetItemHistoryLimitDelegate == null)) {
                this.onBeginGetItemHistoryLimitDelegate = new BeginOperationDelegate(this.OnBeginGetItemHistoryLimit);
            }
            if ((this.onEndGetItemHistoryLimitDelegate == null)) {
                this.onEndGetItemHistoryLimitDelegate = new EndOperationDelegate(this.OnEndGetItemHistoryLimit);
            }
            if ((this.onGetItemHistoryLimitCompletedDelegate == null)) {
                this.onGetItemHistoryLimitCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItemHistoryLimitCompleted);
            }
            // Two-element inValues: header first, then path.
            this.InvokeAsync(this.onBeginGetItemHistoryLimitDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndGetItemHistoryLimitDelegate, this.onGetItemHistoryLimitCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Request-message form of SetItemHistoryOptions, forwarded to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryOptionsResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.SetItemHistoryOptions(SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryOptionsRequest request) {
            return base.Channel.SetItemHistoryOptions(request);
        }
        
        /// <summary>
        /// Synchronous SetItemHistoryOptions: two flags and a ScheduleDefinitionOrReference named
        /// Item go into one request, and only the header comes back. The Item reference is placed
        /// in the request as given, with no validation on this side.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader SetItemHistoryOptions(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, bool EnableManualSnapshotCreation, bool KeepExecutionSnapshots, SYNEMEX.SSRS.Domain.ReportingService2010.ScheduleDefinitionOrReference Item) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryOptionsRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryOptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.EnableManualSnapshotCreation = EnableManualSnapshotCreation;
            inValue.KeepExecutionSnapshots = KeepExecutionSnapshots;
            inValue.Item = Item;
            SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryOptionsResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).SetItemHistoryOptions(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the request-message form on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginSetItemHistoryOptions(SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetItemHistoryOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin half for loose arguments. It builds the five-field request exactly as the
        /// synchronous overload does.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetItemHistoryOptions(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, bool EnableManualSnapshotCreation, bool KeepExecutionSnapshots, SYNEMEX.SSRS.Domain.ReportingService2010.ScheduleDefinitionOrReference Item, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryOptionsRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryOptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.EnableManualSnapshotCreation = EnableManualSnapshotCreation;
            inValue.KeepExecutionSnapshots = KeepExecutionSnapshots;
            inValue.Item = Item;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginSetItemHistoryOptions(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call started by BeginSetItemHistoryOptions.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryOptionsResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndSetItemHistoryOptions(System.IAsyncResult result) {
            return base.Channel.EndSetItemHistoryOptions(result);
        }
        
        /// <summary>
        /// Returns the header of a finished SetItemHistoryOptions.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndSetItemHistoryOptions(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetItemHistoryOptionsResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndSetItemHistoryOptions(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Five positional arguments: header, path, EnableManualSnapshotCreation,
        /// KeepExecutionSnapshots, then Item at index 4. Both flags are unboxed, so a null at index
        /// 2 or 3 throws when cast.
        /// </summary>
        private System.IAsyncResult OnBeginSetItemHistoryOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            bool EnableManualSnapshotCreation = ((bool)(inValues[2]));
            bool KeepExecutionSnapshots = ((bool)(inValues[3]));
            SYNEMEX.SSRS.Domain.ReportingService2010.ScheduleDefinitionOrReference Item = ((SYNEMEX.SSRS.Domain.ReportingService2010.ScheduleDefinitionOrReference)(inValues[4]));
            return this.BeginSetItemHistoryOptions(TrustedUserHeader, ItemPath, EnableManualSnapshotCreation, KeepExecutionSnapshots, Item, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter; the header is the only element of Results.
        /// </summary>
        private object[] OnEndSetItemHistoryOptions(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ServerInfoHeaderValue = this.EndSetItemHistoryOptions(result);
            return new object[] {
                    ServerInfoHeaderValue};
        }
        
        /// <summary>
        /// Raises SetItemHistoryOptionsCompleted from ClientBase's completion arguments when a
        /// handler is attached.
        /// </summary>
        private void OnSetItemHistoryOptionsCompleted(object state) {
            if ((this.SetItemHistoryOptionsCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetItemHistoryOptionsCompleted(this, new SetItemHistoryOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without a user state. It forwards null as userState to the overload that also
        /// takes one.
        /// </summary>
        public void SetItemHistoryOptionsAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, bool EnableManualSnapshotCreation, bool KeepExecutionSnapshots, SYNEMEX.SSRS.Domain.ReportingService2010.ScheduleDefinitionOrReference Item) {
            this.SetItemHistoryOptionsAsync(TrustedUserHeader, ItemPath, EnableManualSnapshotCreation, KeepExecutionSnapshots, Item, null);
        }
    }
}
