/*
 * Lets callers manage report subscriptions on the reporting service through a WCF ClientBase:
 * deleting, creating plain and data-driven subscriptions, reading and validating delivery
 * extension settings, and listing subscriptions. Explicit ReportingService2010Soap members pass
 * request and response message objects straight to base.Channel. The public overloads build those
 * request objects from separate arguments and split each response, returning its ServerInfoHeader
 * and handing any other data back through out parameters. Event-based *Async methods pack their
 * arguments into an object array for ClientBase.InvokeAsync, which runs the matching OnBegin*,
 * then OnEnd*, then On*Completed helper. Those three helpers must agree with the *Async method on
 * the index of every value in the arrays they pass along.
 */
namespace SYNEMEX.SSRS.Domain.ReportingService2010
{
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.ServiceModel;

    #region Editor generated code
    public partial class ReportingService2010SoapClient : System.ServiceModel.ClientBase<ReportingService2010Soap>, ReportingService2010Soap {
        
        /// <summary>
        /// Explicit interface member that finishes the channel's begin/end pair and returns the
        /// whole response message. Code outside the class reaches it only through a cast to
        /// ReportingService2010Soap, as the public overload below does. The result passed in must
        /// be the IAsyncResult returned by the matching BeginDeleteSubscription call on the same
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteSubscriptionResponse ReportingService2010Soap.EndDeleteSubscription(System.IAsyncResult result) {
            return base.Channel.EndDeleteSubscription(result);
        }
        
        /// <summary>
        /// Public end call for a delete. The delete response carries nothing callers need besides
        /// the server header, so only that header is returned. The IAsyncResult must come from
        /// BeginDeleteSubscription. If the server reported a fault, it surfaces when this method
        /// runs, not when the begin call returns.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndDeleteSubscription(System.IAsyncResult result) {
            // The cast is required. Without it, the name resolves to this public method itself,
            // because both overloads take a single IAsyncResult, and the call would recurse until
            // the stack overflows.
            return ((ReportingService2010Soap)(this)).EndDeleteSubscription(result).ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin half used by InvokeAsync. It reads the values back from the array that
        /// DeleteSubscriptionAsync built: index 0 is the header and index 1 is the subscription ID.
        /// A value of the wrong type at either index throws InvalidCastException here.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteSubscription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string subscriptionID = ((string)(inValues[1]));
            return this.BeginDeleteSubscription(trustedUserHeader, subscriptionID, callback, asyncState);
        }
        
        /// <summary>
        /// End half used by InvokeAsync. It wraps the one result, the server header, in a
        /// one-element array, which InvokeAsync passes on to the completion callback as Results.
        /// </summary>
        private object[] OnEndDeleteSubscription(System.IAsyncResult result) {
            ServerInfoHeader retVal = this.EndDeleteSubscription(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that InvokeAsync posts to the synchronization context it captured,
        /// so handlers run there rather than on the I/O thread. If no handler is attached, the
        /// outcome is dropped, including any error, because failures arrive in e.Error instead of
        /// being thrown.
        /// </summary>
        private void OnDeleteSubscriptionCompleted(object state) {
            if ((this.DeleteSubscriptionCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, the Cancelled flag and the caller's userState into the
                // typed event args. Handlers can use userState to tell which of several calls this
                // completion belongs to.
                this.DeleteSubscriptionCompleted(this, new DeleteSubscriptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload for callers that do not need to tell concurrent deletes apart. It passes a null
        /// userState.
        /// </summary>
        public void DeleteSubscriptionAsync(TrustedUserHeader TrustedUserHeader, string SubscriptionID) {
            this.DeleteSubscriptionAsync(TrustedUserHeader, SubscriptionID, null);
        }
        
        /// <summary>
        /// Each delegate is created the first time it is needed and kept in its field, so later
        /// calls reuse the same three instances instead of allocating new ones. The method returns
        /// once the call has been started. The outcome is reported only through
        /// DeleteSubscriptionCompleted.
        /// </summary>
        public void DeleteSubscriptionAsync(TrustedUserHeader TrustedUserHeader, string SubscriptionID, object userState) {
            if ((this.onBeginDeleteSubscriptionDelegate == null)) {
                this.onBeginDeleteSubscriptionDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginDeleteSubscription);
            }
            if ((this.onEndDeleteSubscriptionDelegate == null)) {
                this.onEndDeleteSubscriptionDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndDeleteSubscription);
            }
            if ((this.onDeleteSubscriptionCompletedDelegate == null)) {
                this.onDeleteSubscriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteSubscriptionCompleted);
            }
            // The array order here (header, then ID) is the order OnBeginDeleteSubscription reads
            // by index, so the two must change together.
            base.InvokeAsync(this.onBeginDeleteSubscriptionDelegate, new object[] {
                        TrustedUserHeader,
                        SubscriptionID}, this.onEndDeleteSubscriptionDelegate, this.onDeleteSubscriptionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit blocking create. It hands the whole request message to the channel and returns
        /// the full response. On first use, ClientBase.Channel creates and opens the underlying
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateSubscriptionResponse ReportingService2010Soap.CreateSubscription(CreateSubscriptionRequest request) {
            return base.Channel.CreateSubscription(request);
        }
        
        /// <summary>
        /// Blocking create that takes separate arguments. It copies them into a
        /// CreateSubscriptionRequest and sends it through the explicit member. It then splits the
        /// response: the new subscription's ID goes to the out parameter and the server header is
        /// the return value. A fault from the service is thrown from this call.
        /// </summary>
        public ServerInfoHeader CreateSubscription(TrustedUserHeader TrustedUserHeader, string ItemPath, ExtensionSettings ExtensionSettings, string Description, string EventType, string MatchData, ParameterValue[] Parameters, out string SubscriptionID) {
            CreateSubscriptionRequest inValue = new CreateSubscriptionRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.ExtensionSettings = ExtensionSettings;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            // The cast picks the explicit member. Explicit interface implementations can be called
            // only through the interface type, even from inside the class.
            CreateSubscriptionResponse retVal = ((ReportingService2010Soap)(this)).CreateSubscription(inValue);
            SubscriptionID = retVal.SubscriptionID;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the create on the channel without waiting. The returned IAsyncResult must later
        /// be passed to EndCreateSubscription on this same client to collect the ID.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginCreateSubscription(CreateSubscriptionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSubscription(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin overload with separate arguments. It builds the same request object as the
        /// blocking version, so both paths send identical messages for identical inputs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateSubscription(TrustedUserHeader TrustedUserHeader, string ItemPath, ExtensionSettings ExtensionSettings, string Description, string EventType, string MatchData, ParameterValue[] Parameters, System.AsyncCallback callback, object asyncState) {
            CreateSubscriptionRequest inValue = new CreateSubscriptionRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.ExtensionSettings = ExtensionSettings;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            return ((ReportingService2010Soap)(this)).BeginCreateSubscription(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit end call. It returns the full response message, which holds both the
        /// subscription ID and the server header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateSubscriptionResponse ReportingService2010Soap.EndCreateSubscription(System.IAsyncResult result) {
            return base.Channel.EndCreateSubscription(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateSubscription(System.IAsyncResult result, out string SubscriptionID) {
            CreateSubscriptionResponse retVal = ((ReportingService2010Soap)(this)).EndCreateSubscription(result);
            SubscriptionID = retVal.SubscriptionID;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads the seven values in the order CreateSubscriptionAsync packed them: 0 header, 1
        /// item path, 2 extension settings, 3 description, 4 event type, 5 match data, 6
        /// parameters. A null at any index casts without error because every target is a reference
        /// type.
        /// </summary>
        private System.IAsyncResult OnBeginCreateSubscription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string itemPath = ((string)(inValues[1]));
            ExtensionSettings extensionSettings = ((ExtensionSettings)(inValues[2]));
            string description = ((string)(inValues[3]));
            string eventType = ((string)(inValues[4]));
            string matchData = ((string)(inValues[5]));
            ParameterValue[] parameters = ((ParameterValue[])(inValues[6]));
            return this.BeginCreateSubscription(trustedUserHeader, itemPath, extensionSettings, description, eventType, matchData, parameters, callback, asyncState);
        }
        
        private object[] OnEndCreateSubscription(System.IAsyncResult result) {
            // ClientBase.GetDefaultValueForInitialization gives default(string), which is null.
            // The out argument on the next line overwrites it whenever EndCreateSubscription
            // returns normally.
            string subscriptionID = this.GetDefaultValueForInitialization<string>();
            ServerInfoHeader retVal = this.EndCreateSubscription(result, out subscriptionID);
            // The ID comes first and the header second. This array becomes Results on the
            // completed event args, so swapping the entries changes which value sits at each index
            // for handlers.
            return new object[] {
                    subscriptionID,
                    retVal};
        }
        
        /// <summary>
        /// Raises CreateSubscriptionCompleted on the captured context, carrying the two-element
        /// Results array. With no subscriber attached, both the new ID and any error are discarded.
        /// </summary>
        private void OnCreateSubscriptionCompleted(object state) {
            if ((this.CreateSubscriptionCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateSubscriptionCompleted(this, new CreateSubscriptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState. Use the other one when several creates run at once and
        /// handlers must match results to requests.
        /// </summary>
        public void CreateSubscriptionAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, ExtensionSettings ExtensionSettings, string Description, string EventType, string MatchData, ParameterValue[] Parameters) {
            this.CreateSubscriptionAsync(TrustedUserHeader, ItemPath, ExtensionSettings, Description, EventType, MatchData, Parameters, null);
        }
        
        /// <summary>
        /// Sets up the three cached delegates on first use and then starts the call. The method
        /// returns before the server answers. The new ID reaches callers only through
        /// CreateSubscriptionCompleted.
        /// </summary>
        public void CreateSubscriptionAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, ExtensionSettings ExtensionSettings, string Description, string EventType, string MatchData, ParameterValue[] Parameters, object userState) {
            if ((this.onBeginCreateSubscriptionDelegate == null)) {
                this.onBeginCreateSubscriptionDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginCreateSubscription);
            }
            if ((this.onEndCreateSubscriptionDelegate == null)) {
                this.onEndCreateSubscriptionDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndCreateSubscription);
            }
            if ((this.onCreateSubscriptionCompletedDelegate == null)) {
                this.onCreateSubscriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateSubscriptionCompleted);
            }
            // This seven-element array must keep the same order that OnBeginCreateSubscription
            // reads back by index. Inserting a value anywhere but the end shifts every later index
            // on both sides.
            base.InvokeAsync(this.onBeginCreateSubscriptionDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        ExtensionSettings,
                        Description,
                        EventType,
                        MatchData,
                        Parameters}, this.onEndCreateSubscriptionDelegate, this.onCreateSubscriptionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit blocking call for a data-driven create. It forwards the request message to the
        /// channel unchanged and returns the full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateDataDrivenSubscriptionResponse ReportingService2010Soap.CreateDataDrivenSubscription(CreateDataDrivenSubscriptionRequest request) {
            return base.Channel.CreateDataDrivenSubscription(request);
        }
        
        /// <summary>
        /// Same flow as CreateSubscription, with two differences: a DataRetrievalPlan is added to
        /// the request, and Parameters is typed ParameterValueOrFieldReference[] rather than
        /// ParameterValue[]. The new ID again comes back through the out parameter and the server
        /// header is returned.
        /// </summary>
        public ServerInfoHeader CreateDataDrivenSubscription(TrustedUserHeader TrustedUserHeader, string ItemPath, ExtensionSettings ExtensionSettings, DataRetrievalPlan DataRetrievalPlan, string Description, string EventType, string MatchData, ParameterValueOrFieldReference[] Parameters, out string SubscriptionID) {
            CreateDataDrivenSubscriptionRequest inValue = new CreateDataDrivenSubscriptionRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.ExtensionSettings = ExtensionSettings;
            inValue.DataRetrievalPlan = DataRetrievalPlan;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            // The cast reaches the explicit member, which alone talks to the channel. The out
            // value is copied only after the call returns, so when it throws, the caller's
            // variable is never assigned.
            CreateDataDrivenSubscriptionResponse retVal = ((ReportingService2010Soap)(this)).CreateDataDrivenSubscription(inValue);
            SubscriptionID = retVal.SubscriptionID;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginCreateDataDrivenSubscription(CreateDataDrivenSubscriptionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateDataDrivenSubscription(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin overload that fills the same eight request fields as the blocking version and
        /// starts the call on the channel. Pair it with EndCreateDataDrivenSubscription on the same
        /// client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateDataDrivenSubscription(TrustedUserHeader TrustedUserHeader, string ItemPath, ExtensionSettings ExtensionSettings, DataRetrievalPlan DataRetrievalPlan, string Description, string EventType, string MatchData, ParameterValueOrFieldReference[] Parameters, System.AsyncCallback callback, object asyncState) {
            CreateDataDrivenSubscriptionRequest inValue = new CreateDataDrivenSubscriptionRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.ExtensionSettings = ExtensionSettings;
            inValue.DataRetrievalPlan = DataRetrievalPlan;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            return ((ReportingService2010Soap)(this)).BeginCreateDataDrivenSubscription(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateDataDrivenSubscriptionResponse ReportingService2010Soap.EndCreateDataDrivenSubscription(System.IAsyncResult result) {
            return base.Channel.EndCreateDataDrivenSubscription(result);
        }
        
        /// <summary>
        /// Collects the data-driven create result. The subscription ID goes out and the server
        /// header is returned, the same split as EndCreateSubscription.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateDataDrivenSubscription(System.IAsyncResult result, out string SubscriptionID) {
            CreateDataDrivenSubscriptionResponse retVal = ((ReportingService2010Soap)(this)).EndCreateDataDrivenSubscription(result);
            SubscriptionID = retVal.SubscriptionID;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Eight values are read here, not seven, because the data retrieval plan sits at index 3.
        /// Each later value is shifted by one compared with the plain create: for example,
        /// description is at index 4 here but at index 3 in OnBeginCreateSubscription.
        /// </summary>
        private System.IAsyncResult OnBeginCreateDataDrivenSubscription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string itemPath = ((string)(inValues[1]));
            ExtensionSettings extensionSettings = ((ExtensionSettings)(inValues[2]));
            DataRetrievalPlan dataRetrievalPlan = ((DataRetrievalPlan)(inValues[3]));
            string description = ((string)(inValues[4]));
            string eventType = ((string)(inValues[5]));
            string matchData = ((string)(inValues[6]));
            ParameterValueOrFieldReference[] parameters = ((ParameterValueOrFieldReference[])(inValues[7]));
            return this.BeginCreateDataDrivenSubscription(trustedUserHeader, itemPath, extensionSettings, dataRetrievalPlan, description, eventType, matchData, parameters, callback, asyncState);
        }
        
        private object[] OnEndCreateDataDrivenSubscription(System.IAsyncResult result) {
            // Starts as default(string), which is null, until EndCreateDataDrivenSubscription
            // assigns it through the out argument.
            string subscriptionID = this.GetDefaultValueForInitialization<string>();
            ServerInfoHeader retVal = this.EndCreateDataDrivenSubscription(result, out subscriptionID);
            // The ID is at index 0 and the server header at index 1, the same layout as the plain
            // create's Results array.
            return new object[] {
                    subscriptionID,
                    retVal};
        }
        
        /// <summary>
        /// Raises the data-driven completion event only when a handler is attached. The cast
        /// assumes InvokeAsync always passes its InvokeAsyncCompletedEventArgs as state.
        /// </summary>
        private void OnCreateDataDrivenSubscriptionCompleted(object state) {
            if ((this.CreateDataDrivenSubscriptionCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateDataDrivenSubscriptionCompleted(this, new CreateDataDrivenSubscriptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CreateDataDrivenSubscriptionAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, ExtensionSettings ExtensionSettings, DataRetrievalPlan DataRetrievalPlan, string Description, string EventType, string MatchData, ParameterValueOrFieldReference[] Parameters) {
            this.CreateDataDrivenSubscriptionAsync(TrustedUserHeader, ItemPath, ExtensionSettings, DataRetrievalPlan, Description, EventType, MatchData, Parameters, null);
        }
        
        /// <summary>
        /// The delegates are cached per client, so a client's first data-driven async call
        /// allocates them and later calls reuse them. The array below must match the eight index
        /// reads in OnBeginCreateDataDrivenSubscription.
        /// </summary>
        public void CreateDataDrivenSubscriptionAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, ExtensionSettings ExtensionSettings, DataRetrievalPlan DataRetrievalPlan, string Description, string EventType, string MatchData, ParameterValueOrFieldReference[] Parameters, object userState) {
            if ((this.onBeginCreateDataDrivenSubscriptionDelegate == null)) {
                this.onBeginCreateDataDrivenSubscriptionDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginCreateDataDrivenSubscription);
            }
            if ((this.onEndCreateDataDrivenSubscriptionDelegate == null)) {
                this.onEndCreateDataDrivenSubscriptionDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndCreateDataDrivenSubscription);
            }
            if ((this.onCreateDataDrivenSubscriptionCompletedDelegate == null)) {
                this.onCreateDataDrivenSubscriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateDataDrivenSubscriptionCompleted);
            }
            base.InvokeAsync(this.onBeginCreateDataDrivenSubscriptionDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        ExtensionSettings,
                        DataRetrievalPlan,
                        Description,
                        EventType,
                        MatchData,
                        Parameters}, this.onEndCreateDataDrivenSubscriptionDelegate, this.onCreateDataDrivenSubscriptionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit blocking call that asks the service for one extension's settings, passing the
        /// request message straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetExtensionSettingsResponse ReportingService2010Soap.GetExtensionSettings(GetExtensionSettingsRequest request) {
            return base.Channel.GetExtensionSettings(request);
        }
        
        /// <summary>
        /// Sends the extension name and returns the server header. The extension's parameter
        /// descriptions come back through the out array, which is whatever the response
        /// deserialized to and may be null if the response carried none.
        /// </summary>
        public ServerInfoHeader GetExtensionSettings(TrustedUserHeader TrustedUserHeader, string Extension, out ExtensionParameter[] ExtensionParameters) {
            GetExtensionSettingsRequest inValue = new GetExtensionSettingsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Extension = Extension;
            GetExtensionSettingsResponse retVal = ((ReportingService2010Soap)(this)).GetExtensionSettings(inValue);
            ExtensionParameters = retVal.ExtensionParameters;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetExtensionSettings(GetExtensionSettingsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetExtensionSettings(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin overload for reading extension settings. Only the header and the extension name go
        /// into the request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetExtensionSettings(TrustedUserHeader TrustedUserHeader, string Extension, System.AsyncCallback callback, object asyncState) {
            GetExtensionSettingsRequest inValue = new GetExtensionSettingsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Extension = Extension;
            return ((ReportingService2010Soap)(this)).BeginGetExtensionSettings(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetExtensionSettingsResponse ReportingService2010Soap.EndGetExtensionSettings(System.IAsyncResult result) {
            return base.Channel.EndGetExtensionSettings(result);
        }
        
        /// <summary>
        /// Ends the settings call. ExtensionParameters receives the response array and the server
        /// header is the return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetExtensionSettings(System.IAsyncResult result, out ExtensionParameter[] ExtensionParameters) {
            GetExtensionSettingsResponse retVal = ((ReportingService2010Soap)(this)).EndGetExtensionSettings(result);
            ExtensionParameters = retVal.ExtensionParameters;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// The index layout is 0 for the header and 1 for the extension name, matching the
        /// two-element array built in GetExtensionSettingsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetExtensionSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string extension = ((string)(inValues[1]));
            return this.BeginGetExtensionSettings(trustedUserHeader, extension, callback, asyncState);
        }
        
        private object[] OnEndGetExtensionSettings(System.IAsyncResult result) {
            // Starts as null, the default for an array type, and is then set by
            // EndGetExtensionSettings through the out argument.
            ExtensionParameter[] extensionParameters = this.GetDefaultValueForInitialization<ExtensionParameter[]>();
            ServerInfoHeader retVal = this.EndGetExtensionSettings(result, out extensionParameters);
            // The parameter array comes first and the server header second. This is the Results
            // layout GetExtensionSettingsCompleted handlers receive.
            return new object[] {
                    extensionParameters,
                    retVal};
        }
        
        /// <summary>
        /// Posts the settings result to handlers. Errors from the service travel in e.Error and are
        /// not rethrown here.
        /// </summary>
        private void OnGetExtensionSettingsCompleted(object state) {
            if ((this.GetExtensionSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetExtensionSettingsCompleted(this, new GetExtensionSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetExtensionSettingsAsync(TrustedUserHeader TrustedUserHeader, string Extension) {
            this.GetExtensionSettingsAsync(TrustedUserHeader, Extension, null);
        }
        
        /// <summary>
        /// Starts a non-blocking settings read. Results arrive only through
        /// GetExtensionSettingsCompleted, on the context that was current when this method was
        /// called.
        /// </summary>
        public void GetExtensionSettingsAsync(TrustedUserHeader TrustedUserHeader, string Extension, object userState) {
            if ((this.onBeginGetExtensionSettingsDelegate == null)) {
                this.onBeginGetExtensionSettingsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginGetExtensionSettings);
            }
            if ((this.onEndGetExtensionSettingsDelegate == null)) {
                this.onEndGetExtensionSettingsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndGetExtensionSettings);
            }
            if ((this.onGetExtensionSettingsCompletedDelegate == null)) {
                this.onGetExtensionSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExtensionSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginGetExtensionSettingsDelegate, new object[] {
                        TrustedUserHeader,
                        Extension}, this.onEndGetExtensionSettingsDelegate, this.onGetExtensionSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit blocking validation call. It sends the request message and returns the full
        /// response, including any parameter errors.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateExtensionSettingsResponse ReportingService2010Soap.ValidateExtensionSettings(ValidateExtensionSettingsRequest request) {
            return base.Channel.ValidateExtensionSettings(request);
        }
        
        /// <summary>
        /// Validates proposed settings for an extension against the server. The values and an
        /// optional site URL go in. The server header is returned and any per-parameter problems
        /// come back through the ParameterErrors out array.
        /// </summary>
        public ServerInfoHeader ValidateExtensionSettings(TrustedUserHeader TrustedUserHeader, string Extension, ParameterValueOrFieldReference[] ParameterValues, string SiteUrl, out ExtensionParameter[] ParameterErrors) {
            ValidateExtensionSettingsRequest inValue = new ValidateExtensionSettingsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Extension = Extension;
            inValue.ParameterValues = ParameterValues;
            inValue.SiteUrl = SiteUrl;
            ValidateExtensionSettingsResponse retVal = ((ReportingService2010Soap)(this)).ValidateExtensionSettings(inValue);
            ParameterErrors = retVal.ParameterErrors;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginValidateExtensionSettings(ValidateExtensionSettingsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateExtensionSettings(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin overload for validation. It fills the same four request fields as the blocking
        /// version before starting the call on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginValidateExtensionSettings(TrustedUserHeader TrustedUserHeader, string Extension, ParameterValueOrFieldReference[] ParameterValues, string SiteUrl, System.AsyncCallback callback, object asyncState) {
            ValidateExtensionSettingsRequest inValue = new ValidateExtensionSettingsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Extension = Extension;
            inValue.ParameterValues = ParameterValues;
            inValue.SiteUrl = SiteUrl;
            return ((ReportingService2010Soap)(this)).BeginValidateExtensionSettings(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateExtensionSettingsResponse ReportingService2010Soap.EndValidateExtensionSettings(System.IAsyncResult result) {
            return base.Channel.EndValidateExtensionSettings(result);
        }
        
        /// <summary>
        /// Ends the validation call. The response's error list goes through the out parameter and
        /// the server header is the return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndValidateExtensionSettings(System.IAsyncResult result, out ExtensionParameter[] ParameterErrors) {
            ValidateExtensionSettingsResponse retVal = ((ReportingService2010Soap)(this)).EndValidateExtensionSettings(result);
            ParameterErrors = retVal.ParameterErrors;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads the four values in the order ValidateExtensionSettingsAsync packed them: 0 header,
        /// 1 extension, 2 parameter values, 3 site URL.
        /// </summary>
        private System.IAsyncResult OnBeginValidateExtensionSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string extension = ((string)(inValues[1]));
            ParameterValueOrFieldReference[] parameterValues = ((ParameterValueOrFieldReference[])(inValues[2]));
            string siteUrl = ((string)(inValues[3]));
            return this.BeginValidateExtensionSettings(trustedUserHeader, extension, parameterValues, siteUrl, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the parameter errors first and the server header second, the layout
        /// ValidateExtensionSettingsCompleted handlers get as Results.
        /// </summary>
        private object[] OnEndValidateExtensionSettings(System.IAsyncResult result) {
            ExtensionParameter[] parameterErrors = this.GetDefaultValueForInitialization<ExtensionParameter[]>();
            ServerInfoHeader retVal = this.EndValidateExtensionSettings(result, out parameterErrors);
            return new object[] {
                    parameterErrors,
                    retVal};
        }
        
        /// <summary>
        /// Forwards the validation outcome to handlers. When none are attached, the result is
        /// dropped.
        /// </summary>
        private void OnValidateExtensionSettingsCompleted(object state) {
            if ((this.ValidateExtensionSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ValidateExtensionSettingsCompleted(this, new ValidateExtensionSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ValidateExtensionSettingsAsync(TrustedUserHeader TrustedUserHeader, string Extension, ParameterValueOrFieldReference[] ParameterValues, string SiteUrl) {
            this.ValidateExtensionSettingsAsync(TrustedUserHeader, Extension, ParameterValues, SiteUrl, null);
        }
        
        /// <summary>
        /// Caches its three delegates like the other async methods. The four-element array below
        /// must keep the order used by OnBeginValidateExtensionSettings.
        /// </summary>
        public void ValidateExtensionSettingsAsync(TrustedUserHeader TrustedUserHeader, string Extension, ParameterValueOrFieldReference[] ParameterValues, string SiteUrl, object userState) {
            if ((this.onBeginValidateExtensionSettingsDelegate == null)) {
                this.onBeginValidateExtensionSettingsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginValidateExtensionSettings);
            }
            if ((this.onEndValidateExtensionSettingsDelegate == null)) {
                this.onEndValidateExtensionSettingsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndValidateExtensionSettings);
            }
            if ((this.onValidateExtensionSettingsCompletedDelegate == null)) {
                this.onValidateExtensionSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateExtensionSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginValidateExtensionSettingsDelegate, new object[] {
                        TrustedUserHeader,
                        Extension,
                        ParameterValues,
                        SiteUrl}, this.onEndValidateExtensionSettingsDelegate, this.onValidateExtensionSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit blocking list call. It forwards the request to the channel and returns the full
        /// response with its subscription array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSubscriptionsResponse ReportingService2010Soap.ListSubscriptions(ListSubscriptionsRequest request) {
            return base.Channel.ListSubscriptions(request);
        }
        
        /// <summary>
        /// Lists subscriptions for the item path or site URL given. The Subscription array comes
        /// back through the out parameter and the server header is returned.
        /// </summary>
        public ServerInfoHeader ListSubscriptions(TrustedUserHeader TrustedUserHeader, string ItemPathOrSiteURL, out Subscription[] SubscriptionItems) {
            ListSubscriptionsRequest inValue = new ListSubscriptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPathOrSiteURL = ItemPathOrSiteURL;
            ListSubscriptionsResponse retVal = ((ReportingService2010Soap)(this)).ListSubscriptions(inValue);
            SubscriptionItems = retVal.SubscriptionItems;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListSubscriptions(ListSubscriptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListSubscriptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Begin overload for listing. It builds the two-field request and starts the call on the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListSubscriptions(TrustedUserHeader TrustedUserHeader, string ItemPathOrSiteURL, System.AsyncCallback callback, object asyncState) {
            ListSubscriptionsRequest inValue = new ListSubscriptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPathOrSiteURL = ItemPathOrSiteURL;
            return ((ReportingService2010Soap)(this)).BeginListSubscriptions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSubscriptionsResponse ReportingService2010Soap.EndListSubscriptions(System.IAsyncResult result) {
            return base.Channel.EndListSubscriptions(result);
        }
        
        /// <summary>
        /// Ends the list call, copying the response's array to the out parameter and returning the
        /// server header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListSubscriptions(System.IAsyncResult result, out Subscription[] SubscriptionItems) {
            ListSubscriptionsResponse retVal = ((ReportingService2010Soap)(this)).EndListSubscriptions(result);
            SubscriptionItems = retVal.SubscriptionItems;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Index 0 is the header and index 1 is the item path or site URL, as packed by
        /// ListSubscriptionsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginListSubscriptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader trustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string itemPathOrSiteURL = ((string)(inValues[1]));
            return this.BeginListSubscriptions(trustedUserHeader, itemPathOrSiteURL, callback, asyncState);
        }
        
        /// <summary>
        /// The subscription array starts as null and is then filled by EndListSubscriptions. The
        /// returned pair is ordered array first, header second.
        /// </summary>
        private object[] OnEndListSubscriptions(System.IAsyncResult result) {
            Subscription[] subscriptionItems = this.GetDefaultValueForInitialization<Subscription[]>();
            ServerInfoHeader retVal = this.EndListSubscriptions(result, out subscriptionItems);
            return new object[] {
                    subscriptionItems,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListSubscriptionsCompleted on the captured context when a handler is attached,
        /// carrying Results, Error, Cancelled and userState.
        /// </summary>
        private void OnListSubscriptionsCompleted(object state) {
            if ((this.ListSubscriptionsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListSubscriptionsCompleted(this, new ListSubscriptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListSubscriptionsAsync(TrustedUserHeader TrustedUserHeader, string ItemPathOrSiteURL) {
            this.ListSubscriptionsAsync(TrustedUserHeader, ItemPathOrSiteURL, null);
        }
        
        /// <summary>
        /// Non-blocking list. The delegates are created on first use and reused afterwards, and the
        /// two-element array must match the index reads in OnBeginListSubscriptions.
        /// </summary>
        public void ListSubscriptionsAsync(TrustedUserHeader TrustedUserHeader, string ItemPathOrSiteURL, object userState) {
            if ((this.onBeginListSubscriptionsDelegate == null)) {
                this.onBeginListSubscriptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginListSubscriptions);
            }
            if ((this.onEndListSubscriptionsDelegate == null)) {
                this.onEndListSubscriptionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndListSubscriptions);
            }
            if ((this.onListSubscriptionsCompletedDelegate == null)) {
                this.onListSubscriptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListSubscriptionsCompleted);
            }
            base.InvokeAsync(this.onBeginListSubscriptionsDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPathOrSiteURL}, this.onEndListSubscriptionsDelegate, this.onListSubscriptionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit blocking call listing the caller's own subscriptions. It sends the request
        /// message through the channel and returns the whole response object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListMySubscriptionsResponse ReportingService2010Soap.ListMySubscriptions(ListMySubscriptionsRequest request) {
            return base.Channel.ListMySubscriptions(request);
        }
    }
    #endregion
}
