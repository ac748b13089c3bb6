/*
 * Exposes the Reporting Services SOAP operations for listing item types and for reading, changing
 * and deleting standard and data-driven subscriptions through a WCF ClientBase proxy. Each
 * operation comes in up to three shapes: a synchronous call, a Begin/End pair, and an event-based
 * Async call. The public overloads pack their loose arguments into a request message object and
 * reach the explicit interface member by casting this to ReportingService2010Soap. That member
 * hands the message to base.Channel, and on the way back the response is unpacked into out
 * parameters with the ServerInfoHeader as the return value. The event-based path runs through
 * ClientBase.InvokeAsync, which calls an OnBegin adapter, then an OnEnd adapter, then posts an
 * On...Completed handler that raises the public event; the three delegates per operation are
 * cached in fields of the class.
 */
namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    #pragma warning disable 1591
    
    public partial class ReportingService2010SoapClient : System.ServiceModel.ClientBase<ReportingService2010Soap>, ReportingService2010Soap {
        
        /// <summary>
        /// Explicit interface member that takes the raw ListItemTypesResponse from the channel for
        /// a call started by a Begin method. Being an explicit implementation, it can be reached
        /// only through a ReportingService2010Soap reference, as the public overload below does.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ListItemTypesResponse ReportingService2010Soap.EndListItemTypes(System.IAsyncResult result) {
            return base.Channel.EndListItemTypes(result);
        }
        
        /// <summary>
        /// Public End overload that unwraps the response message: the string array goes out through
        /// ListItemTypesResult and the ServerInfoHeader is the return value. The IAsyncResult is
        /// passed unchanged to the channel's End method, so it has to be the one returned by the
        /// matching Begin call.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndListItemTypes(System.IAsyncResult result, out string[] ListItemTypesResult) {
            // The cast is needed because the one-argument End is an explicit interface member and
            // is not visible on the class type itself.
            SYNEMEX.SSRS.Domain.ReportingService2010.ListItemTypesResponse retVal = ((ReportingService2010Soap)(this)).EndListItemTypes(result);
            ListItemTypesResult = retVal.ListItemTypesResult;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Adapter used by InvokeAsync. It reads the header back out of the object array built in
        /// ListItemTypesAsync, where it sits at index 0, and starts the call through
        /// BeginListItemTypes.
        /// </summary>
        private System.IAsyncResult OnBeginListItemTypes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            return this.BeginListItemTypes(TrustedUserHeader, callback, asyncState);
        }
        
        /// <summary>
        /// Adapter run by InvokeAsync when the call finishes. It ends the call and flattens the out
        /// value and the return value into one array, with the item type names at index 0 and the
        /// ServerInfoHeader at index 1; that array becomes the Results the completed event args are
        /// built from.
        /// </summary>
        private object[] OnEndListItemTypes(System.IAsyncResult result) {
            string[] ListItemTypesResult1;
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndListItemTypes(result, out ListItemTypesResult1);
            return new object[] {
                    ListItemTypesResult1,
                    retVal};
        }
        
        /// <summary>
        /// Posted by InvokeAsync once the call has ended or failed. The state carries Results,
        /// Error, Cancelled and the caller's userState, and is rewrapped in the operation-specific
        /// args type. With no handler attached, the outcome, including any Error, is dropped.
        /// </summary>
        private void OnListItemTypesCompleted(object state) {
            if ((this.ListItemTypesCompleted != null)) {
                // The cast holds because InvokeAsync passes its own InvokeAsyncCompletedEventArgs
                // as the state of the completion callback.
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListItemTypesCompleted(this, new ListItemTypesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without userState. Passing null means handlers cannot tell concurrent
        /// ListItemTypes calls apart by UserState.
        /// </summary>
        public void ListItemTypesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader) {
            this.ListItemTypesAsync(TrustedUserHeader, null);
        }

        /// <summary>
        /// Starts the event-based call and returns at once; the result arrives only through the
        /// ListItemTypesCompleted event. The three delegates are built on first use and kept in
        /// fields, so later calls reuse the same instances.
        /// </summary>
        public void ListItemTypesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginListItemTypesDelegate == null)) {
                this.onBeginListItemTypesDelegate = new BeginOperationDelegate(this.OnBeginListItemTypes);
            }
            if ((this.onEndListItemTypesDelegate == null)) {
                this.onEndListItemTypesDelegate = new EndOperationDelegate(this.OnEndListItemTypes);
            }
            if ((this.onListItemTypesCompletedDelegate == null)) {
                this.onListItemTypesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListItemTypesCompleted);
            }
            // The array built here is the inValues that OnBeginListItemTypes receives, so its
            // order fixes the indexes that adapter reads. userState travels with the call and
            // comes back as e.UserState.
            base.InvokeAsync(this.onBeginListItemTypesDelegate, new object[] {
                        TrustedUserHeader}, this.onEndListItemTypesDelegate, this.onListItemTypesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// método para acessar a Web o serviço SetSubscriptionProperties.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SetSubscriptionPropertiesResponse ReportingService2010Soap.SetSubscriptionProperties(SetSubscriptionPropertiesRequest request) {
            // Explicit member that sends a ready-made SetSubscriptionPropertiesRequest over the
            // channel and returns the response message unchanged; the public overload below is the
            // usual entry point.
            return base.Channel.SetSubscriptionProperties(request);
        }
        
        /// <summary>
        /// Synchronous wrapper that copies each argument onto a new request message, sends it
        /// through the explicit member, and returns only the response's ServerInfoHeader. Each
        /// argument is assigned as given with no checks, so a null ExtensionSettings or Parameters
        /// goes into the request as null.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader SetSubscriptionProperties(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string SubscriptionID, SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings ExtensionSettings, string Description, string EventType, string MatchData, SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValue[] Parameters) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetSubscriptionPropertiesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.SetSubscriptionPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.SubscriptionID = SubscriptionID;
            inValue.ExtensionSettings = ExtensionSettings;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            // Blocks until the channel returns the response or throws. The cast routes to the
            // explicit interface member, the only overload that takes the request object rather
            // than loose arguments.
            SYNEMEX.SSRS.Domain.ReportingService2010.SetSubscriptionPropertiesResponse retVal = ((ReportingService2010Soap)(this)).SetSubscriptionProperties(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginSetSubscriptionProperties(SetSubscriptionPropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts the channel call with the prepared request. callback and asyncState are
            // handed to the channel untouched.
            return base.Channel.BeginSetSubscriptionProperties(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin overload with loose arguments: it builds the same request as the synchronous
        /// SetSubscriptionProperties and starts it without waiting. The caller finishes it with
        /// EndSetSubscriptionProperties, passing the IAsyncResult returned here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSubscriptionProperties(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string SubscriptionID, SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings ExtensionSettings, string Description, string EventType, string MatchData, SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValue[] Parameters, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetSubscriptionPropertiesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.SetSubscriptionPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.SubscriptionID = SubscriptionID;
            inValue.ExtensionSettings = ExtensionSettings;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            return ((ReportingService2010Soap)(this)).BeginSetSubscriptionProperties(inValue, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SetSubscriptionPropertiesResponse ReportingService2010Soap.EndSetSubscriptionProperties(System.IAsyncResult result) {
            // Completes the channel call begun by BeginSetSubscriptionProperties and yields the
            // whole response message.
            return base.Channel.EndSetSubscriptionProperties(result);
        }
        
        /// <summary>
        /// Public End overload. Only the ServerInfoHeader is read from the response, so there are
        /// no out parameters.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndSetSubscriptionProperties(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetSubscriptionPropertiesResponse retVal = ((ReportingService2010Soap)(this)).EndSetSubscriptionProperties(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks the seven values that SetSubscriptionPropertiesAsync placed in inValues, by
        /// fixed index: header 0, SubscriptionID 1, ExtensionSettings 2, Description 3, EventType
        /// 4, MatchData 5, Parameters 6. The casts depend on that order; a value of the wrong type
        /// at an index makes its cast throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginSetSubscriptionProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string SubscriptionID = ((string)(inValues[1]));
            SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings ExtensionSettings = ((SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings)(inValues[2]));
            string Description = ((string)(inValues[3]));
            string EventType = ((string)(inValues[4]));
            string MatchData = ((string)(inValues[5]));
            SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValue[] Parameters = ((SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValue[])(inValues[6]));
            return this.BeginSetSubscriptionProperties(TrustedUserHeader, SubscriptionID, ExtensionSettings, Description, EventType, MatchData, Parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call and returns a one-element array holding only the ServerInfoHeader, which
        /// the completed event args receive as Results.
        /// </summary>
        private object[] OnEndSetSubscriptionProperties(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndSetSubscriptionProperties(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetSubscriptionPropertiesCompleted with the outcome posted by InvokeAsync. When
        /// nothing is subscribed, the result and any error go unobserved.
        /// </summary>
        private void OnSetSubscriptionPropertiesCompleted(object state) {
            if ((this.SetSubscriptionPropertiesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSubscriptionPropertiesCompleted(this, new SetSubscriptionPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that forwards with a null userState.
        /// </summary>
        public void SetSubscriptionPropertiesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string SubscriptionID, SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings ExtensionSettings, string Description, string EventType, string MatchData, SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValue[] Parameters) {
            this.SetSubscriptionPropertiesAsync(TrustedUserHeader, SubscriptionID, ExtensionSettings, Description, EventType, MatchData, Parameters, null);
        }

        /// <summary>
        /// Event-based entry point for updating a subscription. It does not block, and the outcome
        /// comes through SetSubscriptionPropertiesCompleted.
        /// </summary>
        public void SetSubscriptionPropertiesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string SubscriptionID, SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings ExtensionSettings, string Description, string EventType, string MatchData, SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValue[] Parameters, object userState) {
            if ((this.onBeginSetSubscriptionPropertiesDelegate == null)) {
                this.onBeginSetSubscriptionPropertiesDelegate = new BeginOperationDelegate(this.OnBeginSetSubscriptionProperties);
            }
            if ((this.onEndSetSubscriptionPropertiesDelegate == null)) {
                this.onEndSetSubscriptionPropertiesDelegate = new EndOperationDelegate(this.OnEndSetSubscriptionProperties);
            }
            if ((this.onSetSubscriptionPropertiesCompletedDelegate == null)) {
                this.onSetSubscriptionPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSubscriptionPropertiesCompleted);
            }
            // The order in this array has to match the indexes read in
            // OnBeginSetSubscriptionProperties. For example, moving MatchData ahead of EventType
            // would silently swap the two strings, since both casts are to string.
            base.InvokeAsync(this.onBeginSetSubscriptionPropertiesDelegate, new object[] {
                        TrustedUserHeader,
                        SubscriptionID,
                        ExtensionSettings,
                        Description,
                        EventType,
                        MatchData,
                        Parameters}, this.onEndSetSubscriptionPropertiesDelegate, this.onSetSubscriptionPropertiesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// método para acessar a Web o serviço GetSubscriptionProperties.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSubscriptionPropertiesResponse ReportingService2010Soap.GetSubscriptionProperties(GetSubscriptionPropertiesRequest request) {
            // Sends the prepared GetSubscriptionPropertiesRequest over the channel and returns the
            // response message whole.
            return base.Channel.GetSubscriptionProperties(request);
        }
        
        /// <summary>
        /// Synchronous read of one subscription. Only the header and SubscriptionID go into the
        /// request; the response's eight data fields are copied to the out parameters in declared
        /// order, and the ServerInfoHeader is the return value. If the call throws, the caller sees
        /// none of the out values.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader GetSubscriptionProperties(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string SubscriptionID, out string Owner, out SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings ExtensionSettings, out string Description, out SYNEMEX.SSRS.Domain.ReportingService2010.ActiveState Active, out string Status, out string EventType, out string MatchData, out SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValue[] Parameters) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetSubscriptionPropertiesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.GetSubscriptionPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.SubscriptionID = SubscriptionID;
            SYNEMEX.SSRS.Domain.ReportingService2010.GetSubscriptionPropertiesResponse retVal = ((ReportingService2010Soap)(this)).GetSubscriptionProperties(inValue);
            Owner = retVal.Owner;
            ExtensionSettings = retVal.ExtensionSettings;
            Description = retVal.Description;
            Active = retVal.Active;
            Status = retVal.Status;
            EventType = retVal.EventType;
            MatchData = retVal.MatchData;
            Parameters = retVal.Parameters;
            return retVal.ServerInfoHeader;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetSubscriptionProperties(GetSubscriptionPropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts the channel call; the response is collected later by
            // EndGetSubscriptionProperties with the returned IAsyncResult.
            return base.Channel.BeginGetSubscriptionProperties(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin overload that builds the two-field request and starts it without waiting. The
        /// subscription data is available only from EndGetSubscriptionProperties.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSubscriptionProperties(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string SubscriptionID, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetSubscriptionPropertiesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.GetSubscriptionPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.SubscriptionID = SubscriptionID;
            return ((ReportingService2010Soap)(this)).BeginGetSubscriptionProperties(inValue, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSubscriptionPropertiesResponse ReportingService2010Soap.EndGetSubscriptionProperties(System.IAsyncResult result) {
            // Completes the channel call for a Begin started above and returns the raw response
            // message.
            return base.Channel.EndGetSubscriptionProperties(result);
        }
        
        /// <summary>
        /// Public End overload that unpacks the response the same way the synchronous
        /// GetSubscriptionProperties does, so both paths fill the same out parameters from the same
        /// response fields.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndGetSubscriptionProperties(System.IAsyncResult result, out string Owner, out SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings ExtensionSettings, out string Description, out SYNEMEX.SSRS.Domain.ReportingService2010.ActiveState Active, out string Status, out string EventType, out string MatchData, out SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValue[] Parameters) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetSubscriptionPropertiesResponse retVal = ((ReportingService2010Soap)(this)).EndGetSubscriptionProperties(result);
            Owner = retVal.Owner;
            ExtensionSettings = retVal.ExtensionSettings;
            Description = retVal.Description;
            Active = retVal.Active;
            Status = retVal.Status;
            EventType = retVal.EventType;
            MatchData = retVal.MatchData;
            Parameters = retVal.Parameters;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads the header from index 0 and the subscription ID from index 1 of the array built in
        /// GetSubscriptionPropertiesAsync, then starts the call.
        /// </summary>
        private System.IAsyncResult OnBeginGetSubscriptionProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string SubscriptionID = ((string)(inValues[1]));
            return this.BeginGetSubscriptionProperties(TrustedUserHeader, SubscriptionID, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the eight out values and the header into a nine-element array for InvokeAsync.
        /// The indexes are Owner 0, ExtensionSettings 1, Description 2, Active 3, Status 4,
        /// EventType 5, MatchData 6, Parameters 7 and the ServerInfoHeader 8, so the header comes
        /// last. This order is what the completed event args receive as Results.
        /// </summary>
        private object[] OnEndGetSubscriptionProperties(System.IAsyncResult result) {
            string Owner1;
            SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings ExtensionSettings1;
            string Description1;
            SYNEMEX.SSRS.Domain.ReportingService2010.ActiveState Active1;
            string Status1;
            string EventType1;
            string MatchData1;
            SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValue[] Parameters1;
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndGetSubscriptionProperties(result, out Owner1, out ExtensionSettings1, out Description1, out Active1, out Status1, out EventType1, out MatchData1, out Parameters1);
            return new object[] {
                    Owner1,
                    ExtensionSettings1,
                    Description1,
                    Active1,
                    Status1,
                    EventType1,
                    MatchData1,
                    Parameters1,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetSubscriptionPropertiesCompleted, wrapping Results, Error, Cancelled and
        /// UserState from InvokeAsync in the operation's own args type. It does nothing when no
        /// handler is attached.
        /// </summary>
        private void OnGetSubscriptionPropertiesCompleted(object state) {
            if ((this.GetSubscriptionPropertiesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSubscriptionPropertiesCompleted(this, new GetSubscriptionPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetSubscriptionPropertiesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string SubscriptionID) {
            this.GetSubscriptionPropertiesAsync(TrustedUserHeader, SubscriptionID, null);
        }

        /// <summary>
        /// Event-based read of one subscription. The delegates are cached on first use, and the
        /// result arrives through GetSubscriptionPropertiesCompleted.
        /// </summary>
        public void GetSubscriptionPropertiesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string SubscriptionID, object userState) {
            if ((this.onBeginGetSubscriptionPropertiesDelegate == null)) {
                this.onBeginGetSubscriptionPropertiesDelegate = new BeginOperationDelegate(this.OnBeginGetSubscriptionProperties);
            }
            if ((this.onEndGetSubscriptionPropertiesDelegate == null)) {
                this.onEndGetSubscriptionPropertiesDelegate = new EndOperationDelegate(this.OnEndGetSubscriptionProperties);
            }
            if ((this.onGetSubscriptionPropertiesCompletedDelegate == null)) {
                this.onGetSubscriptionPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSubscriptionPropertiesCompleted);
            }
            // Two values are packed here, matching the two indexes read by
            // OnBeginGetSubscriptionProperties.
            base.InvokeAsync(this.onBeginGetSubscriptionPropertiesDelegate, new object[] {
                        TrustedUserHeader,
                        SubscriptionID}, this.onEndGetSubscriptionPropertiesDelegate, this.onGetSubscriptionPropertiesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// método para acessar a Web o serviço SetDataDrivenSubscriptionProperties.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDataDrivenSubscriptionPropertiesResponse ReportingService2010Soap.SetDataDrivenSubscriptionProperties(SetDataDrivenSubscriptionPropertiesRequest request) {
            // Sends the prepared data-driven request over the channel and returns the response
            // message.
            return base.Channel.SetDataDrivenSubscriptionProperties(request);
        }
        
        /// <summary>
        /// Synchronous update of a data-driven subscription. It differs from
        /// SetSubscriptionProperties in taking a DataRetrievalPlan, in using
        /// ParameterValueOrFieldReference instead of ParameterValue, and in naming the key
        /// DataDrivenSubscriptionID; otherwise the wrapping and unwrapping are the same.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader SetDataDrivenSubscriptionProperties(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataDrivenSubscriptionID, SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings ExtensionSettings, SYNEMEX.SSRS.Domain.ReportingService2010.DataRetrievalPlan DataRetrievalPlan, string Description, string EventType, string MatchData, SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValueOrFieldReference[] Parameters) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetDataDrivenSubscriptionPropertiesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.SetDataDrivenSubscriptionPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataDrivenSubscriptionID = DataDrivenSubscriptionID;
            inValue.ExtensionSettings = ExtensionSettings;
            inValue.DataRetrievalPlan = DataRetrievalPlan;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            SYNEMEX.SSRS.Domain.ReportingService2010.SetDataDrivenSubscriptionPropertiesResponse retVal = ((ReportingService2010Soap)(this)).SetDataDrivenSubscriptionProperties(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginSetDataDrivenSubscriptionProperties(SetDataDrivenSubscriptionPropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts the channel call with the prepared request and hands back the channel's
            // IAsyncResult.
            return base.Channel.BeginSetDataDrivenSubscriptionProperties(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin overload that builds the eight-field request like the synchronous version and
        /// starts it without waiting. Finish it with EndSetDataDrivenSubscriptionProperties.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetDataDrivenSubscriptionProperties(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataDrivenSubscriptionID, SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings ExtensionSettings, SYNEMEX.SSRS.Domain.ReportingService2010.DataRetrievalPlan DataRetrievalPlan, string Description, string EventType, string MatchData, SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValueOrFieldReference[] Parameters, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetDataDrivenSubscriptionPropertiesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.SetDataDrivenSubscriptionPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataDrivenSubscriptionID = DataDrivenSubscriptionID;
            inValue.ExtensionSettings = ExtensionSettings;
            inValue.DataRetrievalPlan = DataRetrievalPlan;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            return ((ReportingService2010Soap)(this)).BeginSetDataDrivenSubscriptionProperties(inValue, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDataDrivenSubscriptionPropertiesResponse ReportingService2010Soap.EndSetDataDrivenSubscriptionProperties(System.IAsyncResult result) {
            // Completes the channel call and returns the full response message.
            return base.Channel.EndSetDataDrivenSubscriptionProperties(result);
        }
        
        /// <summary>
        /// Public End overload that returns only the ServerInfoHeader, the one response field read
        /// here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndSetDataDrivenSubscriptionProperties(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetDataDrivenSubscriptionPropertiesResponse retVal = ((ReportingService2010Soap)(this)).EndSetDataDrivenSubscriptionProperties(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks the eight values from SetDataDrivenSubscriptionPropertiesAsync.
        /// DataRetrievalPlan sits at index 3, so Description, EventType and MatchData move to 4, 5
        /// and 6 and Parameters to 7, each one slot later than in OnBeginSetSubscriptionProperties.
        /// The two layouts are not interchangeable.
        /// </summary>
        private System.IAsyncResult OnBeginSetDataDrivenSubscriptionProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string DataDrivenSubscriptionID = ((string)(inValues[1]));
            SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings ExtensionSettings = ((SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings)(inValues[2]));
            SYNEMEX.SSRS.Domain.ReportingService2010.DataRetrievalPlan DataRetrievalPlan = ((SYNEMEX.SSRS.Domain.ReportingService2010.DataRetrievalPlan)(inValues[3]));
            string Description = ((string)(inValues[4]));
            string EventType = ((string)(inValues[5]));
            string MatchData = ((string)(inValues[6]));
            SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValueOrFieldReference[] Parameters = ((SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValueOrFieldReference[])(inValues[7]));
            return this.BeginSetDataDrivenSubscriptionProperties(TrustedUserHeader, DataDrivenSubscriptionID, ExtensionSettings, DataRetrievalPlan, Description, EventType, MatchData, Parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call and returns a one-element array holding the ServerInfoHeader.
        /// </summary>
        private object[] OnEndSetDataDrivenSubscriptionProperties(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndSetDataDrivenSubscriptionProperties(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetDataDrivenSubscriptionPropertiesCompleted from the posted InvokeAsync outcome;
        /// with no handler, the outcome is discarded.
        /// </summary>
        private void OnSetDataDrivenSubscriptionPropertiesCompleted(object state) {
            if ((this.SetDataDrivenSubscriptionPropertiesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetDataDrivenSubscriptionPropertiesCompleted(this, new SetDataDrivenSubscriptionPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SetDataDrivenSubscriptionPropertiesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataDrivenSubscriptionID, SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings ExtensionSettings, SYNEMEX.SSRS.Domain.ReportingService2010.DataRetrievalPlan DataRetrievalPlan, string Description, string EventType, string MatchData, SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValueOrFieldReference[] Parameters) {
            this.SetDataDrivenSubscriptionPropertiesAsync(TrustedUserHeader, DataDrivenSubscriptionID, ExtensionSettings, DataRetrievalPlan, Description, EventType, MatchData, Parameters, null);
        }

        /// <summary>
        /// Event-based update of a data-driven subscription. The three delegates are created once
        /// and reused for later calls.
        /// </summary>
        public void SetDataDrivenSubscriptionPropertiesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataDrivenSubscriptionID, SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings ExtensionSettings, SYNEMEX.SSRS.Domain.ReportingService2010.DataRetrievalPlan DataRetrievalPlan, string Description, string EventType, string MatchData, SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValueOrFieldReference[] Parameters, object userState) {
            if ((this.onBeginSetDataDrivenSubscriptionPropertiesDelegate == null)) {
                this.onBeginSetDataDrivenSubscriptionPropertiesDelegate = new BeginOperationDelegate(this.OnBeginSetDataDrivenSubscriptionProperties);
            }
            if ((this.onEndSetDataDrivenSubscriptionPropertiesDelegate == null)) {
                this.onEndSetDataDrivenSubscriptionPropertiesDelegate = new EndOperationDelegate(this.OnEndSetDataDrivenSubscriptionProperties);
            }
            if ((this.onSetDataDrivenSubscriptionPropertiesCompletedDelegate == null)) {
                this.onSetDataDrivenSubscriptionPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetDataDrivenSubscriptionPropertiesCompleted);
            }
            // The order here fixes the indexes read in OnBeginSetDataDrivenSubscriptionProperties,
            // with DataRetrievalPlan fourth at index 3.
            base.InvokeAsync(this.onBeginSetDataDrivenSubscriptionPropertiesDelegate, new object[] {
                        TrustedUserHeader,
                        DataDrivenSubscriptionID,
                        ExtensionSettings,
                        DataRetrievalPlan,
                        Description,
                        EventType,
                        MatchData,
                        Parameters}, this.onEndSetDataDrivenSubscriptionPropertiesDelegate, this.onSetDataDrivenSubscriptionPropertiesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// método para acessar a Web o serviço GetDataDrivenSubscriptionProperties.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDataDrivenSubscriptionPropertiesResponse ReportingService2010Soap.GetDataDrivenSubscriptionProperties(GetDataDrivenSubscriptionPropertiesRequest request) {
            // Sends the prepared request for a data-driven subscription and returns the response
            // message.
            return base.Channel.GetDataDrivenSubscriptionProperties(request);
        }
        
        /// <summary>
        /// Synchronous read of a data-driven subscription. The request carries the header and
        /// DataDrivenSubscriptionID, and nine response fields go to out parameters, including the
        /// DataRetrievalPlan that GetSubscriptionProperties does not return. The return value is
        /// the ServerInfoHeader.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader GetDataDrivenSubscriptionProperties(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataDrivenSubscriptionID, out string Owner, out SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings ExtensionSettings, out SYNEMEX.SSRS.Domain.ReportingService2010.DataRetrievalPlan DataRetrievalPlan, out string Description, out SYNEMEX.SSRS.Domain.ReportingService2010.ActiveState Active, out string Status, out string EventType, out string MatchData, out SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValueOrFieldReference[] Parameters) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetDataDrivenSubscriptionPropertiesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.GetDataDrivenSubscriptionPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataDrivenSubscriptionID = DataDrivenSubscriptionID;
            SYNEMEX.SSRS.Domain.ReportingService2010.GetDataDrivenSubscriptionPropertiesResponse retVal = ((ReportingService2010Soap)(this)).GetDataDrivenSubscriptionProperties(inValue);
            Owner = retVal.Owner;
            ExtensionSettings = retVal.ExtensionSettings;
            DataRetrievalPlan = retVal.DataRetrievalPlan;
            Description = retVal.Description;
            Active = retVal.Active;
            Status = retVal.Status;
            EventType = retVal.EventType;
            MatchData = retVal.MatchData;
            Parameters = retVal.Parameters;
            return retVal.ServerInfoHeader;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetDataDrivenSubscriptionProperties(GetDataDrivenSubscriptionPropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts the channel call; collect it with EndGetDataDrivenSubscriptionProperties.
            return base.Channel.BeginGetDataDrivenSubscriptionProperties(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin overload that builds the two-field request and starts it without waiting.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataDrivenSubscriptionProperties(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataDrivenSubscriptionID, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetDataDrivenSubscriptionPropertiesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.GetDataDrivenSubscriptionPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataDrivenSubscriptionID = DataDrivenSubscriptionID;
            return ((ReportingService2010Soap)(this)).BeginGetDataDrivenSubscriptionProperties(inValue, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDataDrivenSubscriptionPropertiesResponse ReportingService2010Soap.EndGetDataDrivenSubscriptionProperties(System.IAsyncResult result) {
            // Completes the channel call and returns the raw response message.
            return base.Channel.EndGetDataDrivenSubscriptionProperties(result);
        }
        
        /// <summary>
        /// Unpacks the response the same way as the synchronous read, so both paths assign the nine
        /// out parameters from the same fields.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndGetDataDrivenSubscriptionProperties(System.IAsyncResult result, out string Owner, out SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings ExtensionSettings, out SYNEMEX.SSRS.Domain.ReportingService2010.DataRetrievalPlan DataRetrievalPlan, out string Description, out SYNEMEX.SSRS.Domain.ReportingService2010.ActiveState Active, out string Status, out string EventType, out string MatchData, out SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValueOrFieldReference[] Parameters) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetDataDrivenSubscriptionPropertiesResponse retVal = ((ReportingService2010Soap)(this)).EndGetDataDrivenSubscriptionProperties(result);
            Owner = retVal.Owner;
            ExtensionSettings = retVal.ExtensionSettings;
            DataRetrievalPlan = retVal.DataRetrievalPlan;
            Description = retVal.Description;
            Active = retVal.Active;
            Status = retVal.Status;
            EventType = retVal.EventType;
            MatchData = retVal.MatchData;
            Parameters = retVal.Parameters;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads the header at index 0 and the data-driven subscription ID at index 1 from the
        /// array built in GetDataDrivenSubscriptionPropertiesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetDataDrivenSubscriptionProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string DataDrivenSubscriptionID = ((string)(inValues[1]));
            return this.BeginGetDataDrivenSubscriptionProperties(TrustedUserHeader, DataDrivenSubscriptionID, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a ten-element Results array: Owner 0, ExtensionSettings 1, DataRetrievalPlan 2,
        /// Description 3, Active 4, Status 5, EventType 6, MatchData 7, Parameters 8 and the
        /// ServerInfoHeader 9. Because DataRetrievalPlan is inserted at index 2, every later value
        /// sits one slot past its position in OnEndGetSubscriptionProperties; Active, for instance,
        /// is at 4 here and at 3 there.
        /// </summary>
        private object[] OnEndGetDataDrivenSubscriptionProperties(System.IAsyncResult result) {
            string Owner1;
            SYNEMEX.SSRS.Domain.ReportingService2010.ExtensionSettings ExtensionSettings1;
            SYNEMEX.SSRS.Domain.ReportingService2010.DataRetrievalPlan DataRetrievalPlan1;
            string Description1;
            SYNEMEX.SSRS.Domain.ReportingService2010.ActiveState Active1;
            string Status1;
            string EventType1;
            string MatchData1;
            SYNEMEX.SSRS.Domain.ReportingService2010.ParameterValueOrFieldReference[] Parameters1;
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndGetDataDrivenSubscriptionProperties(result, out Owner1, out ExtensionSettings1, out DataRetrievalPlan1, out Description1, out Active1, out Status1, out EventType1, out MatchData1, out Parameters1);
            return new object[] {
                    Owner1,
                    ExtensionSettings1,
                    DataRetrievalPlan1,
                    Description1,
                    Active1,
                    Status1,
                    EventType1,
                    MatchData1,
                    Parameters1,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetDataDrivenSubscriptionPropertiesCompleted with the posted outcome wrapped in
        /// its own args type. Nothing happens if no handler is attached.
        /// </summary>
        private void OnGetDataDrivenSubscriptionPropertiesCompleted(object state) {
            if ((this.GetDataDrivenSubscriptionPropertiesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDataDrivenSubscriptionPropertiesCompleted(this, new GetDataDrivenSubscriptionPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetDataDrivenSubscriptionPropertiesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataDrivenSubscriptionID) {
            this.GetDataDrivenSubscriptionPropertiesAsync(TrustedUserHeader, DataDrivenSubscriptionID, null);
        }

        /// <summary>
        /// Event-based read of a data-driven subscription. It returns at once and reports through
        /// GetDataDrivenSubscriptionPropertiesCompleted.
        /// </summary>
        public void GetDataDrivenSubscriptionPropertiesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataDrivenSubscriptionID, object userState) {
            if ((this.onBeginGetDataDrivenSubscriptionPropertiesDelegate == null)) {
                this.onBeginGetDataDrivenSubscriptionPropertiesDelegate = new BeginOperationDelegate(this.OnBeginGetDataDrivenSubscriptionProperties);
            }
            if ((this.onEndGetDataDrivenSubscriptionPropertiesDelegate == null)) {
                this.onEndGetDataDrivenSubscriptionPropertiesDelegate = new EndOperationDelegate(this.OnEndGetDataDrivenSubscriptionProperties);
            }
            if ((this.onGetDataDrivenSubscriptionPropertiesCompletedDelegate == null)) {
                this.onGetDataDrivenSubscriptionPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataDrivenSubscriptionPropertiesCompleted);
            }
            // The two values packed here match the indexes read in
            // OnBeginGetDataDrivenSubscriptionProperties.
            base.InvokeAsync(this.onBeginGetDataDrivenSubscriptionPropertiesDelegate, new object[] {
                        TrustedUserHeader,
                        DataDrivenSubscriptionID}, this.onEndGetDataDrivenSubscriptionPropertiesDelegate, this.onGetDataDrivenSubscriptionPropertiesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// método para acessar a Web o serviço DeleteSubscription.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteSubscriptionResponse ReportingService2010Soap.DeleteSubscription(DeleteSubscriptionRequest request) {
            // Sends the prepared DeleteSubscriptionRequest over the channel and returns the
            // response message.
            return base.Channel.DeleteSubscription(request);
        }
        
        /// <summary>
        /// Synchronous delete that wraps the header and SubscriptionID in a request, waits for the
        /// response and returns its ServerInfoHeader. No other response field is read, so the
        /// return value tells the caller nothing beyond that header.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader DeleteSubscription(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string SubscriptionID) {
            SYNEMEX.SSRS.Domain.ReportingService2010.DeleteSubscriptionRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.DeleteSubscriptionRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.SubscriptionID = SubscriptionID;
            SYNEMEX.SSRS.Domain.ReportingService2010.DeleteSubscriptionResponse retVal = ((ReportingService2010Soap)(this)).DeleteSubscription(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginDeleteSubscription(DeleteSubscriptionRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts the channel call with the prepared delete request and returns the channel's
            // IAsyncResult.
            return base.Channel.BeginDeleteSubscription(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin overload that builds the delete request from loose arguments and starts it without
        /// waiting. callback and asyncState pass through to the channel unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteSubscription(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string SubscriptionID, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.DeleteSubscriptionRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.DeleteSubscriptionRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.SubscriptionID = SubscriptionID;
            return ((ReportingService2010Soap)(this)).BeginDeleteSubscription(inValue, callback, asyncState);
        }
    }
    #pragma warning restore 1591
}
