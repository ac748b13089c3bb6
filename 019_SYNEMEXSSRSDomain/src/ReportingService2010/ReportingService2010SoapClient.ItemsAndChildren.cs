/*
 * Exposes item-level calls of the report server SOAP service through a WCF ClientBase channel:
 * deleting, moving, resetting security to the parent's, listing history, children and dependents,
 * finding items, and an event-based item-type query. The layers are: explicit interface methods
 * hand a request message to base.Channel; public methods pack loose arguments into that message
 * and return its ServerInfoHeader, copying other payload into out parameters; Begin/End pairs do
 * the same for IAsyncResult calls; *Async methods give private OnBegin/OnEnd/OnCompleted
 * delegates, cached in fields, to ClientBase.InvokeAsync. Positional object arrays link those
 * steps, so their orders must agree.
 */
namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    using System;
    
    public partial class ReportingService2010SoapClient : System.ServiceModel.ClientBase<ReportingService2010Soap>, ReportingService2010Soap {
        
        /// <summary>
        /// Begin step for the event-based GetItemType call; InvokeAsync passes back the same object
        /// array that GetItemTypeAsync built, so index 0 must hold the TrustedUserHeader and index
        /// 1 the path. Reordering either side gives an InvalidCastException here, or a wrong
        /// argument when the types happen to match.
        /// </summary>
        private System.IAsyncResult OnBeginGetItemType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            return this.BeginGetItemType(TrustedUserHeader, ItemPath, callback, asyncState);
        }
        
        /// <summary>
        /// End step for GetItemType: finishes the call and repacks its two outputs as an object
        /// array that InvokeAsync stores as the results of the operation. Any exception from the
        /// End call propagates out of here and is reported through the completed event's Error
        /// instead of Results.
        /// </summary>
        private object[] OnEndGetItemType(System.IAsyncResult result) {
            // GetDefaultValueForInitialization yields the type's default, null for a string; it
            // only gives the local a value before the out call, which then overwrites it.
            string Type = this.GetDefaultValueForInitialization<string>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndGetItemType(result, out Type);
            // The order fixes what Results holds for the event args: index 0 is the item type
            // string, index 1 is the ServerInfoHeader. Changing it shifts every reader of Results.
            return new object[] {
                    Type,
                    retVal};
        }
        
        /// <summary>
        /// Runs when InvokeAsync finishes GetItemType, receiving the completion as the
        /// SendOrPostCallback state. The state is ClientBase's InvokeAsyncCompletedEventArgs, whose
        /// Results, Error, Cancelled and UserState are copied into the operation-specific event
        /// args.
        /// </summary>
        private void OnGetItemTypeCompleted(object state) {
            // With no handler attached nothing is raised, so the outcome, including any exception
            // captured in e.Error, is silently discarded rather than thrown.
            if ((this.GetItemTypeCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetItemTypeCompleted(this, new GetItemTypeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so handlers cannot tell overlapping
        /// calls apart by UserState.
        /// </summary>
        public void GetItemTypeAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath) {
            this.GetItemTypeAsync(TrustedUserHeader, ItemPath, null);
        }
        
        /// <summary>
        /// Starts GetItemType without blocking; the result arrives only through
        /// GetItemTypeCompleted. The three delegates are created on first use and then reused for
        /// every later call on this client instance, so repeated calls do not allocate them again.
        /// </summary>
        public void GetItemTypeAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            if ((this.onBeginGetItemTypeDelegate == null)) {
                this.onBeginGetItemTypeDelegate = new BeginOperationDelegate(this.OnBeginGetItemType);
            }
            if ((this.onEndGetItemTypeDelegate == null)) {
                this.onEndGetItemTypeDelegate = new EndOperationDelegate(this.OnEndGetItemType);
            }
            if ((this.onGetItemTypeCompletedDelegate == null)) {
                this.onGetItemTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItemTypeCompleted);
            }
            // The array order here is the contract read by OnBeginGetItemType: element 0 the
            // header, element 1 the path. userState travels untouched to the event args.
            this.InvokeAsync(this.onBeginGetItemTypeDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndGetItemTypeDelegate, this.onGetItemTypeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface implementation that sends the DeleteItem request message over the
        /// channel; it is reachable only through a ReportingService2010Soap reference and is marked
        /// Advanced to keep it out of normal completion lists.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.DeleteItem(SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemRequest request) {
            return base.Channel.DeleteItem(request);
        }
        
        /// <summary>
        /// Synchronous delete: copies both arguments into a new request message, sends it, and
        /// returns only the response header; nothing else from the response is exposed. Failures
        /// from the channel surface as exceptions from this call.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader DeleteItem(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath) {
            SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            // The cast to the interface is required because the message-based DeleteItem is
            // implemented explicitly and cannot be called through the class type.
            SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).DeleteItem(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginDeleteItem(SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteItem(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteItem(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginDeleteItem(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndDeleteItem(System.IAsyncResult result) {
            return base.Channel.EndDeleteItem(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndDeleteItem(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.DeleteItemResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndDeleteItem(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin step used by DeleteItemAsync; unpacks the two arguments by position from the array
        /// built at the InvokeAsync call below.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            return this.BeginDeleteItem(TrustedUserHeader, ItemPath, callback, asyncState);
        }
        
        /// <summary>
        /// End step for DeleteItemAsync; the only output is the header, so Results has one element,
        /// the ServerInfoHeader at index 0.
        /// </summary>
        private object[] OnEndDeleteItem(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndDeleteItem(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback for DeleteItemAsync; raises DeleteItemCompleted with the stored
        /// results, error, cancellation flag and user state, and does nothing when no handler is
        /// attached.
        /// </summary>
        private void OnDeleteItemCompleted(object state) {
            if ((this.DeleteItemCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteItemCompleted(this, new DeleteItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteItemAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath) {
            this.DeleteItemAsync(TrustedUserHeader, ItemPath, null);
        }
        
        /// <summary>
        /// Event-based delete: caches the begin, end and completed delegates on first use, then
        /// lets InvokeAsync drive Begin/End and post the completion back through
        /// OnDeleteItemCompleted.
        /// </summary>
        public void DeleteItemAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            if ((this.onBeginDeleteItemDelegate == null)) {
                this.onBeginDeleteItemDelegate = new BeginOperationDelegate(this.OnBeginDeleteItem);
            }
            if ((this.onEndDeleteItemDelegate == null)) {
                this.onEndDeleteItemDelegate = new EndOperationDelegate(this.OnEndDeleteItem);
            }
            if ((this.onDeleteItemCompletedDelegate == null)) {
                this.onDeleteItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteItemCompleted);
            }
            this.InvokeAsync(this.onBeginDeleteItemDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndDeleteItemDelegate, this.onDeleteItemCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.MoveItemResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.MoveItem(SYNEMEX.SSRS.Domain.ReportingService2010.MoveItemRequest request) {
            return base.Channel.MoveItem(request);
        }
        
        /// <summary>
        /// Synchronous move: ItemPath and Target are both copied unchanged into the request, and
        /// only the response header is returned.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader MoveItem(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, string Target) {
            SYNEMEX.SSRS.Domain.ReportingService2010.MoveItemRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.MoveItemRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Target = Target;
            SYNEMEX.SSRS.Domain.ReportingService2010.MoveItemResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).MoveItem(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginMoveItem(SYNEMEX.SSRS.Domain.ReportingService2010.MoveItemRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMoveItem(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMoveItem(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, string Target, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.MoveItemRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.MoveItemRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Target = Target;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginMoveItem(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.MoveItemResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndMoveItem(System.IAsyncResult result) {
            return base.Channel.EndMoveItem(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndMoveItem(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.MoveItemResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndMoveItem(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin step for MoveItemAsync. Index 0 is the header, 1 the path and 2 the target,
        /// matching the array passed to InvokeAsync. Because ItemPath and Target are both strings,
        /// swapping their order on either side would not fail a cast; it would silently exchange
        /// the two paths.
        /// </summary>
        private System.IAsyncResult OnBeginMoveItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            string Target = ((string)(inValues[2]));
            return this.BeginMoveItem(TrustedUserHeader, ItemPath, Target, callback, asyncState);
        }
        
        /// <summary>
        /// End step for MoveItemAsync; returns a one-element Results array holding the
        /// ServerInfoHeader.
        /// </summary>
        private object[] OnEndMoveItem(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndMoveItem(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises MoveItemCompleted from the InvokeAsync completion state; without subscribers the
        /// outcome and any error are dropped.
        /// </summary>
        private void OnMoveItemCompleted(object state) {
            if ((this.MoveItemCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.MoveItemCompleted(this, new MoveItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void MoveItemAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, string Target) {
            this.MoveItemAsync(TrustedUserHeader, ItemPath, Target, null);
        }
        
        /// <summary>
        /// Event-based move; the three inputs are boxed into an object array in header, path,
        /// target order and unpacked in the same order by OnBeginMoveItem.
        /// </summary>
        public void MoveItemAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, string Target, object userState) {
            if ((this.onBeginMoveItemDelegate == null)) {
                this.onBeginMoveItemDelegate = new BeginOperationDelegate(this.OnBeginMoveItem);
            }
            if ((this.onEndMoveItemDelegate == null)) {
                this.onEndMoveItemDelegate = new EndOperationDelegate(this.OnEndMoveItem);
            }
            if ((this.onMoveItemCompletedDelegate == null)) {
                this.onMoveItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMoveItemCompleted);
            }
            this.InvokeAsync(this.onBeginMoveItemDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        Target}, this.onEndMoveItemDelegate, this.onMoveItemCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.InheritParentSecurityResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.InheritParentSecurity(SYNEMEX.SSRS.Domain.ReportingService2010.InheritParentSecurityRequest request) {
            return base.Channel.InheritParentSecurity(request);
        }
        
        /// <summary>
        /// Synchronous call that sends only the header and item path and returns the response
        /// header; no other output is read from the response.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader InheritParentSecurity(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath) {
            SYNEMEX.SSRS.Domain.ReportingService2010.InheritParentSecurityRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.InheritParentSecurityRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            SYNEMEX.SSRS.Domain.ReportingService2010.InheritParentSecurityResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).InheritParentSecurity(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginInheritParentSecurity(SYNEMEX.SSRS.Domain.ReportingService2010.InheritParentSecurityRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInheritParentSecurity(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginInheritParentSecurity(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.InheritParentSecurityRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.InheritParentSecurityRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginInheritParentSecurity(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.InheritParentSecurityResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndInheritParentSecurity(System.IAsyncResult result) {
            return base.Channel.EndInheritParentSecurity(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndInheritParentSecurity(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.InheritParentSecurityResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndInheritParentSecurity(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin step for InheritParentSecurityAsync; reads header at index 0 and path at index 1,
        /// as packed by InheritParentSecurityAsync.
        /// </summary>
        private System.IAsyncResult OnBeginInheritParentSecurity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            return this.BeginInheritParentSecurity(TrustedUserHeader, ItemPath, callback, asyncState);
        }
        
        /// <summary>
        /// End step for InheritParentSecurityAsync; Results holds a single element, the
        /// ServerInfoHeader.
        /// </summary>
        private object[] OnEndInheritParentSecurity(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndInheritParentSecurity(result);
            return new object[] {
                    retVal};
        }
        
        private void OnInheritParentSecurityCompleted(object state) {
            if ((this.InheritParentSecurityCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.InheritParentSecurityCompleted(this, new InheritParentSecurityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void InheritParentSecurityAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath) {
            this.InheritParentSecurityAsync(TrustedUserHeader, ItemPath, null);
        }
        
        /// <summary>
        /// Event-based InheritParentSecurity; delegates are lazily cached like the other
        /// operations, and the result arrives only through InheritParentSecurityCompleted.
        /// </summary>
        public void InheritParentSecurityAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            if ((this.onBeginInheritParentSecurityDelegate == null)) {
                this.onBeginInheritParentSecurityDelegate = new BeginOperationDelegate(this.OnBeginInheritParentSecurity);
            }
            if ((this.onEndInheritParentSecurityDelegate == null)) {
                this.onEndInheritParentSecurityDelegate = new EndOperationDelegate(this.OnEndInheritParentSecurity);
            }
            if ((this.onInheritParentSecurityCompletedDelegate == null)) {
                this.onInheritParentSecurityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInheritParentSecurityCompleted);
            }
            this.InvokeAsync(this.onBeginInheritParentSecurityDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndInheritParentSecurityDelegate, this.onInheritParentSecurityCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.ListItemHistoryResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.ListItemHistory(SYNEMEX.SSRS.Domain.ReportingService2010.ListItemHistoryRequest request) {
            return base.Channel.ListItemHistory(request);
        }
        
        /// <summary>
        /// Synchronous history listing: the snapshot array from the response is handed back through
        /// the out parameter and the header is the return value. Whatever the response holds, null
        /// or an empty array, is passed through as is.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ListItemHistory(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, out SYNEMEX.SSRS.Domain.ReportingService2010.ItemHistorySnapshot[] ItemHistory) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListItemHistoryRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.ListItemHistoryRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            SYNEMEX.SSRS.Domain.ReportingService2010.ListItemHistoryResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).ListItemHistory(inValue);
            ItemHistory = retVal.ItemHistory;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginListItemHistory(SYNEMEX.SSRS.Domain.ReportingService2010.ListItemHistoryRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListItemHistory(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListItemHistory(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListItemHistoryRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.ListItemHistoryRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginListItemHistory(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.ListItemHistoryResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndListItemHistory(System.IAsyncResult result) {
            return base.Channel.EndListItemHistory(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndListItemHistory(System.IAsyncResult result, out SYNEMEX.SSRS.Domain.ReportingService2010.ItemHistorySnapshot[] ItemHistory) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListItemHistoryResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndListItemHistory(result);
            ItemHistory = retVal.ItemHistory;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin step for ListItemHistoryAsync; the two positional arguments must stay in the order
        /// used by ListItemHistoryAsync.
        /// </summary>
        private System.IAsyncResult OnBeginListItemHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            return this.BeginListItemHistory(TrustedUserHeader, ItemPath, callback, asyncState);
        }
        
        /// <summary>
        /// End step for ListItemHistoryAsync; the snapshot array is placed at Results index 0 and
        /// the header at index 1, following the out-first order used by the other operations that
        /// have an extra output.
        /// </summary>
        private object[] OnEndListItemHistory(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ItemHistorySnapshot[] ItemHistory = this.GetDefaultValueForInitialization<SYNEMEX.SSRS.Domain.ReportingService2010.ItemHistorySnapshot[]>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndListItemHistory(result, out ItemHistory);
            return new object[] {
                    ItemHistory,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListItemHistoryCompleted from the completion state; its Results array comes from
        /// OnEndListItemHistory.
        /// </summary>
        private void OnListItemHistoryCompleted(object state) {
            if ((this.ListItemHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListItemHistoryCompleted(this, new ListItemHistoryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListItemHistoryAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath) {
            this.ListItemHistoryAsync(TrustedUserHeader, ItemPath, null);
        }
        
        /// <summary>
        /// Event-based history listing; first call creates and stores the three delegates, later
        /// calls reuse them before handing everything to InvokeAsync.
        /// </summary>
        public void ListItemHistoryAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            if ((this.onBeginListItemHistoryDelegate == null)) {
                this.onBeginListItemHistoryDelegate = new BeginOperationDelegate(this.OnBeginListItemHistory);
            }
            if ((this.onEndListItemHistoryDelegate == null)) {
                this.onEndListItemHistoryDelegate = new EndOperationDelegate(this.OnEndListItemHistory);
            }
            if ((this.onListItemHistoryCompletedDelegate == null)) {
                this.onListItemHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListItemHistoryCompleted);
            }
            this.InvokeAsync(this.onBeginListItemHistoryDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndListItemHistoryDelegate, this.onListItemHistoryCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.ListChildrenResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.ListChildren(SYNEMEX.SSRS.Domain.ReportingService2010.ListChildrenRequest request) {
            return base.Channel.ListChildren(request);
        }
        
        /// <summary>
        /// Synchronous child listing: ItemPath and the Recursive flag go into the request; the
        /// returned CatalogItem array comes back through the out parameter and the header is
        /// returned.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ListChildren(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, bool Recursive, out SYNEMEX.SSRS.Domain.ReportingService2010.CatalogItem[] CatalogItems) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListChildrenRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.ListChildrenRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Recursive = Recursive;
            SYNEMEX.SSRS.Domain.ReportingService2010.ListChildrenResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).ListChildren(inValue);
            CatalogItems = retVal.CatalogItems;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginListChildren(SYNEMEX.SSRS.Domain.ReportingService2010.ListChildrenRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListChildren(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListChildren(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, bool Recursive, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListChildrenRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.ListChildrenRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Recursive = Recursive;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginListChildren(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.ListChildrenResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndListChildren(System.IAsyncResult result) {
            return base.Channel.EndListChildren(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndListChildren(System.IAsyncResult result, out SYNEMEX.SSRS.Domain.ReportingService2010.CatalogItem[] CatalogItems) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListChildrenResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndListChildren(result);
            CatalogItems = retVal.CatalogItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin step for ListChildrenAsync; expects header, path and the boxed Recursive flag at
        /// indexes 0, 1 and 2.
        /// </summary>
        private System.IAsyncResult OnBeginListChildren(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            // Unboxing requires a boxed bool at index 2; a null or a value of another type there
            // throws instead of defaulting to false.
            bool Recursive = ((bool)(inValues[2]));
            return this.BeginListChildren(TrustedUserHeader, ItemPath, Recursive, callback, asyncState);
        }
        
        /// <summary>
        /// End step for ListChildrenAsync; Results becomes the CatalogItem array at index 0 and the
        /// header at index 1.
        /// </summary>
        private object[] OnEndListChildren(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.CatalogItem[] CatalogItems = this.GetDefaultValueForInitialization<SYNEMEX.SSRS.Domain.ReportingService2010.CatalogItem[]>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndListChildren(result, out CatalogItems);
            return new object[] {
                    CatalogItems,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListChildrenCompleted with the InvokeAsync results; no handler means the listing
        /// and any error are discarded.
        /// </summary>
        private void OnListChildrenCompleted(object state) {
            if ((this.ListChildrenCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListChildrenCompleted(this, new ListChildrenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListChildrenAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, bool Recursive) {
            this.ListChildrenAsync(TrustedUserHeader, ItemPath, Recursive, null);
        }
        
        /// <summary>
        /// Event-based child listing; the flag is boxed into the argument array at index 2, which
        /// OnBeginListChildren unboxes.
        /// </summary>
        public void ListChildrenAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, bool Recursive, object userState) {
            if ((this.onBeginListChildrenDelegate == null)) {
                this.onBeginListChildrenDelegate = new BeginOperationDelegate(this.OnBeginListChildren);
            }
            if ((this.onEndListChildrenDelegate == null)) {
                this.onEndListChildrenDelegate = new EndOperationDelegate(this.OnEndListChildren);
            }
            if ((this.onListChildrenCompletedDelegate == null)) {
                this.onListChildrenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListChildrenCompleted);
            }
            this.InvokeAsync(this.onBeginListChildrenDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        Recursive}, this.onEndListChildrenDelegate, this.onListChildrenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.ListDependentItemsResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.ListDependentItems(SYNEMEX.SSRS.Domain.ReportingService2010.ListDependentItemsRequest request) {
            return base.Channel.ListDependentItems(request);
        }
        
        /// <summary>
        /// Synchronous dependents listing: sends header and path, returns the header and hands the
        /// response's CatalogItems back through the out parameter.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ListDependentItems(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, out SYNEMEX.SSRS.Domain.ReportingService2010.CatalogItem[] CatalogItems) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListDependentItemsRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.ListDependentItemsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            SYNEMEX.SSRS.Domain.ReportingService2010.ListDependentItemsResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).ListDependentItems(inValue);
            CatalogItems = retVal.CatalogItems;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginListDependentItems(SYNEMEX.SSRS.Domain.ReportingService2010.ListDependentItemsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListDependentItems(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListDependentItems(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListDependentItemsRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.ListDependentItemsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginListDependentItems(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.ListDependentItemsResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndListDependentItems(System.IAsyncResult result) {
            return base.Channel.EndListDependentItems(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndListDependentItems(System.IAsyncResult result, out SYNEMEX.SSRS.Domain.ReportingService2010.CatalogItem[] CatalogItems) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListDependentItemsResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndListDependentItems(result);
            CatalogItems = retVal.CatalogItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin step for ListDependentItemsAsync; positions 0 and 1 must match the array packed in
        /// ListDependentItemsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginListDependentItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            return this.BeginListDependentItems(TrustedUserHeader, ItemPath, callback, asyncState);
        }
        
        /// <summary>
        /// End step for ListDependentItemsAsync; Results holds the CatalogItem array at index 0 and
        /// the header at index 1.
        /// </summary>
        private object[] OnEndListDependentItems(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.CatalogItem[] CatalogItems = this.GetDefaultValueForInitialization<SYNEMEX.SSRS.Domain.ReportingService2010.CatalogItem[]>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndListDependentItems(result, out CatalogItems);
            return new object[] {
                    CatalogItems,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListDependentItemsCompleted from the InvokeAsync completion state, copying
        /// results, error, cancellation and user state.
        /// </summary>
        private void OnListDependentItemsCompleted(object state) {
            if ((this.ListDependentItemsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListDependentItemsCompleted(this, new ListDependentItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListDependentItemsAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath) {
            this.ListDependentItemsAsync(TrustedUserHeader, ItemPath, null);
        }
        
        /// <summary>
        /// Event-based dependents listing; same lazy delegate caching and InvokeAsync flow as the
        /// other operations.
        /// </summary>
        public void ListDependentItemsAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            if ((this.onBeginListDependentItemsDelegate == null)) {
                this.onBeginListDependentItemsDelegate = new BeginOperationDelegate(this.OnBeginListDependentItems);
            }
            if ((this.onEndListDependentItemsDelegate == null)) {
                this.onEndListDependentItemsDelegate = new EndOperationDelegate(this.OnEndListDependentItems);
            }
            if ((this.onListDependentItemsCompletedDelegate == null)) {
                this.onListDependentItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListDependentItemsCompleted);
            }
            this.InvokeAsync(this.onBeginListDependentItemsDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndListDependentItemsDelegate, this.onListDependentItemsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.FindItemsResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.FindItems(SYNEMEX.SSRS.Domain.ReportingService2010.FindItemsRequest request) {
            return base.Channel.FindItems(request);
        }
        
        /// <summary>
        /// Synchronous search: all five inputs are copied unchanged into the request, including
        /// null option or condition arrays, and the matching CatalogItem array is returned through
        /// Items alongside the returned header.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader FindItems(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Folder, SYNEMEX.SSRS.Domain.ReportingService2010.BooleanOperatorEnum BooleanOperator, SYNEMEX.SSRS.Domain.ReportingService2010.Property[] SearchOptions, SYNEMEX.SSRS.Domain.ReportingService2010.SearchCondition[] SearchConditions, out SYNEMEX.SSRS.Domain.ReportingService2010.CatalogItem[] Items) {
            SYNEMEX.SSRS.Domain.ReportingService2010.FindItemsRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.FindItemsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Folder = Folder;
            inValue.BooleanOperator = BooleanOperator;
            inValue.SearchOptions = SearchOptions;
            inValue.SearchConditions = SearchConditions;
            SYNEMEX.SSRS.Domain.ReportingService2010.FindItemsResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).FindItems(inValue);
            Items = retVal.Items;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginFindItems(SYNEMEX.SSRS.Domain.ReportingService2010.FindItemsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindItems(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindItems(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string Folder, SYNEMEX.SSRS.Domain.ReportingService2010.BooleanOperatorEnum BooleanOperator, SYNEMEX.SSRS.Domain.ReportingService2010.Property[] SearchOptions, SYNEMEX.SSRS.Domain.ReportingService2010.SearchCondition[] SearchConditions, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.FindItemsRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.FindItemsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Folder = Folder;
            inValue.BooleanOperator = BooleanOperator;
            inValue.SearchOptions = SearchOptions;
            inValue.SearchConditions = SearchConditions;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginFindItems(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.FindItemsResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndFindItems(System.IAsyncResult result) {
            return base.Channel.EndFindItems(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndFindItems(System.IAsyncResult result, out SYNEMEX.SSRS.Domain.ReportingService2010.CatalogItem[] Items) {
            SYNEMEX.SSRS.Domain.ReportingService2010.FindItemsResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndFindItems(result);
            Items = retVal.Items;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin step for an InvokeAsync-driven FindItems; expects, by position, the header,
        /// folder, boolean operator, search options and search conditions at indexes 0 to 4 of the
        /// argument array.
        /// </summary>
        private System.IAsyncResult OnBeginFindItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string Folder = ((string)(inValues[1]));
            // Unboxing the operator needs a boxed value of this enum type at index 2; a wrong type
            // throws InvalidCastException and null throws NullReferenceException.
            SYNEMEX.SSRS.Domain.ReportingService2010.BooleanOperatorEnum BooleanOperator = ((SYNEMEX.SSRS.Domain.ReportingService2010.BooleanOperatorEnum)(inValues[2]));
            SYNEMEX.SSRS.Domain.ReportingService2010.Property[] SearchOptions = ((SYNEMEX.SSRS.Domain.ReportingService2010.Property[])(inValues[3]));
            SYNEMEX.SSRS.Domain.ReportingService2010.SearchCondition[] SearchConditions = ((SYNEMEX.SSRS.Domain.ReportingService2010.SearchCondition[])(inValues[4]));
            return this.BeginFindItems(TrustedUserHeader, Folder, BooleanOperator, SearchOptions, SearchConditions, callback, asyncState);
        }
    }
}
