namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    using System;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCacheRefreshPlanProperties", WrapperNamespace=ReportServerNamespace.Uri, IsWrapped=true)]
    public partial class GetCacheRefreshPlanPropertiesRequest {
        
        private TrustedUserHeader trustedUserHeaderField;
        
        private string cacheRefreshPlanIDField;

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace=ReportServerNamespace.Uri)]
        public TrustedUserHeader TrustedUserHeader {
            get {
                return this.trustedUserHeaderField;
            }
            set {
                this.trustedUserHeaderField = value;
            }
        }
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace=ReportServerNamespace.Uri, Order=0)]
        public string CacheRefreshPlanID {
            get {
                return this.cacheRefreshPlanIDField;
            }
            set {
                this.cacheRefreshPlanIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=ReportServerNamespace.Uri)]
    public enum CacheRefreshPlanState {
        
        /// <remarks/>
        Ready,
        
        /// <remarks/>
        Disabled,
        
        /// <remarks/>
        PendingApproval,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteCacheRefreshPlan", WrapperNamespace=ReportServerNamespace.Uri, IsWrapped=true)]
    public partial class DeleteCacheRefreshPlanRequest {
        
        private TrustedUserHeader trustedUserHeaderField;
        
        private string cacheRefreshPlanIDField;

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace=ReportServerNamespace.Uri)]
        public TrustedUserHeader TrustedUserHeader {
            get {
                return this.trustedUserHeaderField;
            }
            set {
                this.trustedUserHeaderField = value;
            }
        }
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace=ReportServerNamespace.Uri, Order=0)]
        public string CacheRefreshPlanID {
            get {
                return this.cacheRefreshPlanIDField;
            }
            set {
                this.cacheRefreshPlanIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListJobActions", WrapperNamespace=ReportServerNamespace.Uri, IsWrapped=true)]
    public partial class ListJobActionsRequest {
        
        private TrustedUserHeader trustedUserHeaderField;

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace=ReportServerNamespace.Uri)]
        public TrustedUserHeader TrustedUserHeader {
            get {
                return this.trustedUserHeaderField;
            }
            set {
                this.trustedUserHeaderField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListJobStates", WrapperNamespace=ReportServerNamespace.Uri, IsWrapped=true)]
    public partial class ListJobStatesRequest {
        
        private TrustedUserHeader trustedUserHeaderField;

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace=ReportServerNamespace.Uri)]
        public TrustedUserHeader TrustedUserHeader {
            get {
                return this.trustedUserHeaderField;
            }
            set {
                this.trustedUserHeaderField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelJob", WrapperNamespace=ReportServerNamespace.Uri, IsWrapped=true)]
    public partial class CancelJobRequest {
        
        private TrustedUserHeader trustedUserHeaderField;
        
        private string jobIDField;

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace=ReportServerNamespace.Uri)]
        public TrustedUserHeader TrustedUserHeader {
            get {
                return this.trustedUserHeaderField;
            }
            set {
                this.trustedUserHeaderField = value;
            }
        }
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace=ReportServerNamespace.Uri, Order=0)]
        public string JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateCacheRefreshPlan", WrapperNamespace=ReportServerNamespace.Uri, IsWrapped=true)]
    public partial class CreateCacheRefreshPlanRequest {
        
        private TrustedUserHeader trustedUserHeaderField;
        
        private string itemPathField;
        
        private string descriptionField;
        
        private string eventTypeField;
        
        private string matchDataField;
        
        private ParameterValue[] parametersField;

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace=ReportServerNamespace.Uri)]
        public TrustedUserHeader TrustedUserHeader {
            get {
                return this.trustedUserHeaderField;
            }
            set {
                this.trustedUserHeaderField = value;
            }
        }
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace=ReportServerNamespace.Uri, Order=0)]
        public string ItemPath {
            get {
                return this.itemPathField;
            }
            set {
                this.itemPathField = value;
            }
        }
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace=ReportServerNamespace.Uri, Order=1)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace=ReportServerNamespace.Uri, Order=2)]
        public string EventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace=ReportServerNamespace.Uri, Order=3)]
        public string MatchData {
            get {
                return this.matchDataField;
            }
            set {
                this.matchDataField = value;
            }
        }
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace=ReportServerNamespace.Uri, Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ParameterValue", IsNullable=false)]
        public ParameterValue[] Parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetCacheRefreshPlanProperties", WrapperNamespace=ReportServerNamespace.Uri, IsWrapped=true)]
    public partial class SetCacheRefreshPlanPropertiesRequest {
        
        private TrustedUserHeader trustedUserHeaderField;
        
        private string cacheRefreshPlanIDField;
        
        private string descriptionField;
        
        private string eventTypeField;
        
        private string matchDataField;
        
        private ParameterValue[] parametersField;

        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace=ReportServerNamespace.Uri)]
        public TrustedUserHeader TrustedUserHeader {
            get {
                return this.trustedUserHeaderField;
            }
            set {
                this.trustedUserHeaderField = value;
            }
        }
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace=ReportServerNamespace.Uri, Order=0)]
        public string CacheRefreshPlanID {
            get {
                return this.cacheRefreshPlanIDField;
            }
            set {
                this.cacheRefreshPlanIDField = value;
            }
        }
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace=ReportServerNamespace.Uri, Order=1)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace=ReportServerNamespace.Uri, Order=2)]
        public string EventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace=ReportServerNamespace.Uri, Order=3)]
        public string MatchData {
            get {
                return this.matchDataField;
            }
            set {
                this.matchDataField = value;
            }
        }
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace=ReportServerNamespace.Uri, Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ParameterValue", IsNullable=false)]
        public ParameterValue[] Parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
    }
    
    public partial class ReportingService2010SoapClient : System.ServiceModel.ClientBase<ReportingService2010Soap>, ReportingService2010Soap {
        
        private void OnListJobActionsCompleted(object state) {
            if ((this.ListJobActionsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListJobActionsCompleted(this, new ListJobActionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ListJobActionsAsync(TrustedUserHeader TrustedUserHeader) {
            this.ListJobActionsAsync(TrustedUserHeader, null);
        }
        
        /// <remarks/>
        public void ListJobActionsAsync(TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginListJobActionsDelegate == null)) {
                this.onBeginListJobActionsDelegate = new BeginOperationDelegate(this.OnBeginListJobActions);
            }
            if ((this.onEndListJobActionsDelegate == null)) {
                this.onEndListJobActionsDelegate = new EndOperationDelegate(this.OnEndListJobActions);
            }
            if ((this.onListJobActionsCompletedDelegate == null)) {
                this.onListJobActionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListJobActionsCompleted);
            }
            base.InvokeAsync(this.onBeginListJobActionsDelegate, new object[] {
                        TrustedUserHeader}, this.onEndListJobActionsDelegate, this.onListJobActionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListJobStatesResponse ReportingService2010Soap.ListJobStates(ListJobStatesRequest request) {
            return base.Channel.ListJobStates(request);
        }
        
        /// <remarks/>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ListJobStates(TrustedUserHeader TrustedUserHeader, out string[] ListJobStatesResult) {
            ListJobStatesRequest inValue = new ListJobStatesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            ListJobStatesResponse retVal = ((ReportingService2010Soap)(this)).ListJobStates(inValue);
            ListJobStatesResult = retVal.ListJobStatesResult;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListJobStates(ListJobStatesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListJobStates(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListJobStates(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            ListJobStatesRequest inValue = new ListJobStatesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010Soap)(this)).BeginListJobStates(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListJobStatesResponse ReportingService2010Soap.EndListJobStates(System.IAsyncResult result) {
            return base.Channel.EndListJobStates(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndListJobStates(System.IAsyncResult result, out string[] ListJobStatesResult) {
            ListJobStatesResponse retVal = ((ReportingService2010Soap)(this)).EndListJobStates(result);
            ListJobStatesResult = retVal.ListJobStatesResult;
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginListJobStates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            return this.BeginListJobStates(TrustedUserHeader, callback, asyncState);
        }
        
        private object[] OnEndListJobStates(System.IAsyncResult result) {
            string[] ListJobStatesResult = this.GetDefaultValueForInitialization<string[]>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndListJobStates(result, out ListJobStatesResult);
            return new object[] {
                    ListJobStatesResult,
                    retVal};
        }
        
        private void OnListJobStatesCompleted(object state) {
            if ((this.ListJobStatesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListJobStatesCompleted(this, new ListJobStatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ListJobStatesAsync(TrustedUserHeader TrustedUserHeader) {
            this.ListJobStatesAsync(TrustedUserHeader, null);
        }
        
        /// <remarks/>
        public void ListJobStatesAsync(TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginListJobStatesDelegate == null)) {
                this.onBeginListJobStatesDelegate = new BeginOperationDelegate(this.OnBeginListJobStates);
            }
            if ((this.onEndListJobStatesDelegate == null)) {
                this.onEndListJobStatesDelegate = new EndOperationDelegate(this.OnEndListJobStates);
            }
            if ((this.onListJobStatesCompletedDelegate == null)) {
                this.onListJobStatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListJobStatesCompleted);
            }
            base.InvokeAsync(this.onBeginListJobStatesDelegate, new object[] {
                        TrustedUserHeader}, this.onEndListJobStatesDelegate, this.onListJobStatesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelJobResponse ReportingService2010Soap.CancelJob(CancelJobRequest request) {
            return base.Channel.CancelJob(request);
        }
        
        /// <remarks/>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader CancelJob(TrustedUserHeader TrustedUserHeader, string JobID, out bool CancelJobResult) {
            CancelJobRequest inValue = new CancelJobRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.JobID = JobID;
            CancelJobResponse retVal = ((ReportingService2010Soap)(this)).CancelJob(inValue);
            CancelJobResult = retVal.CancelJobResult;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginCancelJob(CancelJobRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelJob(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCancelJob(TrustedUserHeader TrustedUserHeader, string JobID, System.AsyncCallback callback, object asyncState) {
            CancelJobRequest inValue = new CancelJobRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.JobID = JobID;
            return ((ReportingService2010Soap)(this)).BeginCancelJob(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelJobResponse ReportingService2010Soap.EndCancelJob(System.IAsyncResult result) {
            return base.Channel.EndCancelJob(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndCancelJob(System.IAsyncResult result, out bool CancelJobResult) {
            CancelJobResponse retVal = ((ReportingService2010Soap)(this)).EndCancelJob(result);
            CancelJobResult = retVal.CancelJobResult;
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginCancelJob(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string JobID = ((string)(inValues[1]));
            return this.BeginCancelJob(TrustedUserHeader, JobID, callback, asyncState);
        }
        
        private object[] OnEndCancelJob(System.IAsyncResult result) {
            bool CancelJobResult = this.GetDefaultValueForInitialization<bool>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndCancelJob(result, out CancelJobResult);
            return new object[] {
                    CancelJobResult,
                    retVal};
        }
        
        private void OnCancelJobCompleted(object state) {
            if ((this.CancelJobCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.CancelJobCompleted(this, new CancelJobCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CancelJobAsync(TrustedUserHeader TrustedUserHeader, string JobID) {
            this.CancelJobAsync(TrustedUserHeader, JobID, null);
        }
        
        /// <remarks/>
        public void CancelJobAsync(TrustedUserHeader TrustedUserHeader, string JobID, object userState) {
            if ((this.onBeginCancelJobDelegate == null)) {
                this.onBeginCancelJobDelegate = new BeginOperationDelegate(this.OnBeginCancelJob);
            }
            if ((this.onEndCancelJobDelegate == null)) {
                this.onEndCancelJobDelegate = new EndOperationDelegate(this.OnEndCancelJob);
            }
            if ((this.onCancelJobCompletedDelegate == null)) {
                this.onCancelJobCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelJobCompleted);
            }
            base.InvokeAsync(this.onBeginCancelJobDelegate, new object[] {
                        TrustedUserHeader,
                        JobID}, this.onEndCancelJobDelegate, this.onCancelJobCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateCacheRefreshPlanResponse ReportingService2010Soap.CreateCacheRefreshPlan(CreateCacheRefreshPlanRequest request) {
            return base.Channel.CreateCacheRefreshPlan(request);
        }
        
        /// <remarks/>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader CreateCacheRefreshPlan(TrustedUserHeader TrustedUserHeader, string ItemPath, string Description, string EventType, string MatchData, ParameterValue[] Parameters, out string CacheRefreshPlanID) {
            CreateCacheRefreshPlanRequest inValue = new CreateCacheRefreshPlanRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            CreateCacheRefreshPlanResponse retVal = ((ReportingService2010Soap)(this)).CreateCacheRefreshPlan(inValue);
            CacheRefreshPlanID = retVal.CacheRefreshPlanID;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginCreateCacheRefreshPlan(CreateCacheRefreshPlanRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateCacheRefreshPlan(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateCacheRefreshPlan(TrustedUserHeader TrustedUserHeader, string ItemPath, string Description, string EventType, string MatchData, ParameterValue[] Parameters, System.AsyncCallback callback, object asyncState) {
            CreateCacheRefreshPlanRequest inValue = new CreateCacheRefreshPlanRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            return ((ReportingService2010Soap)(this)).BeginCreateCacheRefreshPlan(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateCacheRefreshPlanResponse ReportingService2010Soap.EndCreateCacheRefreshPlan(System.IAsyncResult result) {
            return base.Channel.EndCreateCacheRefreshPlan(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndCreateCacheRefreshPlan(System.IAsyncResult result, out string CacheRefreshPlanID) {
            CreateCacheRefreshPlanResponse retVal = ((ReportingService2010Soap)(this)).EndCreateCacheRefreshPlan(result);
            CacheRefreshPlanID = retVal.CacheRefreshPlanID;
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginCreateCacheRefreshPlan(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            string Description = ((string)(inValues[2]));
            string EventType = ((string)(inValues[3]));
            string MatchData = ((string)(inValues[4]));
            ParameterValue[] Parameters = ((ParameterValue[])(inValues[5]));
            return this.BeginCreateCacheRefreshPlan(TrustedUserHeader, ItemPath, Description, EventType, MatchData, Parameters, callback, asyncState);
        }
        
        private object[] OnEndCreateCacheRefreshPlan(System.IAsyncResult result) {
            string CacheRefreshPlanID = this.GetDefaultValueForInitialization<string>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndCreateCacheRefreshPlan(result, out CacheRefreshPlanID);
            return new object[] {
                    CacheRefreshPlanID,
                    retVal};
        }
        
        private void OnCreateCacheRefreshPlanCompleted(object state) {
            if ((this.CreateCacheRefreshPlanCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateCacheRefreshPlanCompleted(this, new CreateCacheRefreshPlanCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CreateCacheRefreshPlanAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, string Description, string EventType, string MatchData, ParameterValue[] Parameters) {
            this.CreateCacheRefreshPlanAsync(TrustedUserHeader, ItemPath, Description, EventType, MatchData, Parameters, null);
        }
        
        /// <remarks/>
        public void CreateCacheRefreshPlanAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, string Description, string EventType, string MatchData, ParameterValue[] Parameters, object userState) {
            if ((this.onBeginCreateCacheRefreshPlanDelegate == null)) {
                this.onBeginCreateCacheRefreshPlanDelegate = new BeginOperationDelegate(this.OnBeginCreateCacheRefreshPlan);
            }
            if ((this.onEndCreateCacheRefreshPlanDelegate == null)) {
                this.onEndCreateCacheRefreshPlanDelegate = new EndOperationDelegate(this.OnEndCreateCacheRefreshPlan);
            }
            if ((this.onCreateCacheRefreshPlanCompletedDelegate == null)) {
                this.onCreateCacheRefreshPlanCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateCacheRefreshPlanCompleted);
            }
            base.InvokeAsync(this.onBeginCreateCacheRefreshPlanDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        Description,
                        EventType,
                        MatchData,
                        Parameters}, this.onEndCreateCacheRefreshPlanDelegate, this.onCreateCacheRefreshPlanCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCacheRefreshPlanPropertiesResponse ReportingService2010Soap.SetCacheRefreshPlanProperties(SetCacheRefreshPlanPropertiesRequest request) {
            return base.Channel.SetCacheRefreshPlanProperties(request);
        }
        
        /// <remarks/>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader SetCacheRefreshPlanProperties(TrustedUserHeader TrustedUserHeader, string CacheRefreshPlanID, string Description, string EventType, string MatchData, ParameterValue[] Parameters) {
            SetCacheRefreshPlanPropertiesRequest inValue = new SetCacheRefreshPlanPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.CacheRefreshPlanID = CacheRefreshPlanID;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            SetCacheRefreshPlanPropertiesResponse retVal = ((ReportingService2010Soap)(this)).SetCacheRefreshPlanProperties(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginSetCacheRefreshPlanProperties(SetCacheRefreshPlanPropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCacheRefreshPlanProperties(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetCacheRefreshPlanProperties(TrustedUserHeader TrustedUserHeader, string CacheRefreshPlanID, string Description, string EventType, string MatchData, ParameterValue[] Parameters, System.AsyncCallback callback, object asyncState) {
            SetCacheRefreshPlanPropertiesRequest inValue = new SetCacheRefreshPlanPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.CacheRefreshPlanID = CacheRefreshPlanID;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            return ((ReportingService2010Soap)(this)).BeginSetCacheRefreshPlanProperties(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCacheRefreshPlanPropertiesResponse ReportingService2010Soap.EndSetCacheRefreshPlanProperties(System.IAsyncResult result) {
            return base.Channel.EndSetCacheRefreshPlanProperties(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndSetCacheRefreshPlanProperties(System.IAsyncResult result) {
            SetCacheRefreshPlanPropertiesResponse retVal = ((ReportingService2010Soap)(this)).EndSetCacheRefreshPlanProperties(result);
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginSetCacheRefreshPlanProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string CacheRefreshPlanID = ((string)(inValues[1]));
            string Description = ((string)(inValues[2]));
            string EventType = ((string)(inValues[3]));
            string MatchData = ((string)(inValues[4]));
            ParameterValue[] Parameters = ((ParameterValue[])(inValues[5]));
            return this.BeginSetCacheRefreshPlanProperties(TrustedUserHeader, CacheRefreshPlanID, Description, EventType, MatchData, Parameters, callback, asyncState);
        }
        
        private object[] OnEndSetCacheRefreshPlanProperties(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndSetCacheRefreshPlanProperties(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetCacheRefreshPlanPropertiesCompleted(object state) {
            if ((this.SetCacheRefreshPlanPropertiesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetCacheRefreshPlanPropertiesCompleted(this, new SetCacheRefreshPlanPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetCacheRefreshPlanPropertiesAsync(TrustedUserHeader TrustedUserHeader, string CacheRefreshPlanID, string Description, string EventType, string MatchData, ParameterValue[] Parameters) {
            this.SetCacheRefreshPlanPropertiesAsync(TrustedUserHeader, CacheRefreshPlanID, Description, EventType, MatchData, Parameters, null);
        }
        
        /// <remarks/>
        public void SetCacheRefreshPlanPropertiesAsync(TrustedUserHeader TrustedUserHeader, string CacheRefreshPlanID, string Description, string EventType, string MatchData, ParameterValue[] Parameters, object userState) {
            if ((this.onBeginSetCacheRefreshPlanPropertiesDelegate == null)) {
                this.onBeginSetCacheRefreshPlanPropertiesDelegate = new BeginOperationDelegate(this.OnBeginSetCacheRefreshPlanProperties);
            }
            if ((this.onEndSetCacheRefreshPlanPropertiesDelegate == null)) {
                this.onEndSetCacheRefreshPlanPropertiesDelegate = new EndOperationDelegate(this.OnEndSetCacheRefreshPlanProperties);
            }
            if ((this.onSetCacheRefreshPlanPropertiesCompletedDelegate == null)) {
                this.onSetCacheRefreshPlanPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCacheRefreshPlanPropertiesCompleted);
            }
            base.InvokeAsync(this.onBeginSetCacheRefreshPlanPropertiesDelegate, new object[] {
                        TrustedUserHeader,
                        CacheRefreshPlanID,
                        Description,
                        EventType,
                        MatchData,
                        Parameters}, this.onEndSetCacheRefreshPlanPropertiesDelegate, this.onSetCacheRefreshPlanPropertiesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCacheRefreshPlanPropertiesResponse ReportingService2010Soap.GetCacheRefreshPlanProperties(GetCacheRefreshPlanPropertiesRequest request) {
            return base.Channel.GetCacheRefreshPlanProperties(request);
        }
        
        /// <remarks/>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader GetCacheRefreshPlanProperties(TrustedUserHeader TrustedUserHeader, string CacheRefreshPlanID, out string Description, out string LastRunStatus, out CacheRefreshPlanState State, out string EventType, out string MatchData, out ParameterValue[] Parameters) {
            GetCacheRefreshPlanPropertiesRequest inValue = new GetCacheRefreshPlanPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.CacheRefreshPlanID = CacheRefreshPlanID;
            GetCacheRefreshPlanPropertiesResponse retVal = ((ReportingService2010Soap)(this)).GetCacheRefreshPlanProperties(inValue);
            Description = retVal.Description;
            LastRunStatus = retVal.LastRunStatus;
            State = retVal.State;
            EventType = retVal.EventType;
            MatchData = retVal.MatchData;
            Parameters = retVal.Parameters;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetCacheRefreshPlanProperties(GetCacheRefreshPlanPropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCacheRefreshPlanProperties(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCacheRefreshPlanProperties(TrustedUserHeader TrustedUserHeader, string CacheRefreshPlanID, System.AsyncCallback callback, object asyncState) {
            GetCacheRefreshPlanPropertiesRequest inValue = new GetCacheRefreshPlanPropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.CacheRefreshPlanID = CacheRefreshPlanID;
            return ((ReportingService2010Soap)(this)).BeginGetCacheRefreshPlanProperties(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCacheRefreshPlanPropertiesResponse ReportingService2010Soap.EndGetCacheRefreshPlanProperties(System.IAsyncResult result) {
            return base.Channel.EndGetCacheRefreshPlanProperties(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndGetCacheRefreshPlanProperties(System.IAsyncResult result, out string Description, out string LastRunStatus, out CacheRefreshPlanState State, out string EventType, out string MatchData, out ParameterValue[] Parameters) {
            GetCacheRefreshPlanPropertiesResponse retVal = ((ReportingService2010Soap)(this)).EndGetCacheRefreshPlanProperties(result);
            Description = retVal.Description;
            LastRunStatus = retVal.LastRunStatus;
            State = retVal.State;
            EventType = retVal.EventType;
            MatchData = retVal.MatchData;
            Parameters = retVal.Parameters;
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginGetCacheRefreshPlanProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string CacheRefreshPlanID = ((string)(inValues[1]));
            return this.BeginGetCacheRefreshPlanProperties(TrustedUserHeader, CacheRefreshPlanID, callback, asyncState);
        }
        
        private object[] OnEndGetCacheRefreshPlanProperties(System.IAsyncResult result) {
            string Description = this.GetDefaultValueForInitialization<string>();
            string LastRunStatus = this.GetDefaultValueForInitialization<string>();
            CacheRefreshPlanState State = this.GetDefaultValueForInitialization<CacheRefreshPlanState>();
            string EventType = this.GetDefaultValueForInitialization<string>();
            string MatchData = this.GetDefaultValueForInitialization<string>();
            ParameterValue[] Parameters = this.GetDefaultValueForInitialization<ParameterValue[]>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndGetCacheRefreshPlanProperties(result, out Description, out LastRunStatus, out State, out EventType, out MatchData, out Parameters);
            return new object[] {
                    Description,
                    LastRunStatus,
                    State,
                    EventType,
                    MatchData,
                    Parameters,
                    retVal};
        }
        
        private void OnGetCacheRefreshPlanPropertiesCompleted(object state) {
            if ((this.GetCacheRefreshPlanPropertiesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCacheRefreshPlanPropertiesCompleted(this, new GetCacheRefreshPlanPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCacheRefreshPlanPropertiesAsync(TrustedUserHeader TrustedUserHeader, string CacheRefreshPlanID) {
            this.GetCacheRefreshPlanPropertiesAsync(TrustedUserHeader, CacheRefreshPlanID, null);
        }
        
        /// <remarks/>
        public void GetCacheRefreshPlanPropertiesAsync(TrustedUserHeader TrustedUserHeader, string CacheRefreshPlanID, object userState) {
            if ((this.onBeginGetCacheRefreshPlanPropertiesDelegate == null)) {
                this.onBeginGetCacheRefreshPlanPropertiesDelegate = new BeginOperationDelegate(this.OnBeginGetCacheRefreshPlanProperties);
            }
            if ((this.onEndGetCacheRefreshPlanPropertiesDelegate == null)) {
                this.onEndGetCacheRefreshPlanPropertiesDelegate = new EndOperationDelegate(this.OnEndGetCacheRefreshPlanProperties);
            }
            if ((this.onGetCacheRefreshPlanPropertiesCompletedDelegate == null)) {
                this.onGetCacheRefreshPlanPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCacheRefreshPlanPropertiesCompleted);
            }
            base.InvokeAsync(this.onBeginGetCacheRefreshPlanPropertiesDelegate, new object[] {
                        TrustedUserHeader,
                        CacheRefreshPlanID}, this.onEndGetCacheRefreshPlanPropertiesDelegate, this.onGetCacheRefreshPlanPropertiesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCacheRefreshPlanResponse ReportingService2010Soap.DeleteCacheRefreshPlan(DeleteCacheRefreshPlanRequest request) {
            return base.Channel.DeleteCacheRefreshPlan(request);
        }
        
        /// <remarks/>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader DeleteCacheRefreshPlan(TrustedUserHeader TrustedUserHeader, string CacheRefreshPlanID) {
            DeleteCacheRefreshPlanRequest inValue = new DeleteCacheRefreshPlanRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.CacheRefreshPlanID = CacheRefreshPlanID;
            DeleteCacheRefreshPlanResponse retVal = ((ReportingService2010Soap)(this)).DeleteCacheRefreshPlan(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginDeleteCacheRefreshPlan(DeleteCacheRefreshPlanRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteCacheRefreshPlan(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteCacheRefreshPlan(TrustedUserHeader TrustedUserHeader, string CacheRefreshPlanID, System.AsyncCallback callback, object asyncState) {
            DeleteCacheRefreshPlanRequest inValue = new DeleteCacheRefreshPlanRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.CacheRefreshPlanID = CacheRefreshPlanID;
            return ((ReportingService2010Soap)(this)).BeginDeleteCacheRefreshPlan(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCacheRefreshPlanResponse ReportingService2010Soap.EndDeleteCacheRefreshPlan(System.IAsyncResult result) {
            return base.Channel.EndDeleteCacheRefreshPlan(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndDeleteCacheRefreshPlan(System.IAsyncResult result) {
            DeleteCacheRefreshPlanResponse retVal = ((ReportingService2010Soap)(this)).EndDeleteCacheRefreshPlan(result);
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginDeleteCacheRefreshPlan(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string CacheRefreshPlanID = ((string)(inValues[1]));
            return this.BeginDeleteCacheRefreshPlan(TrustedUserHeader, CacheRefreshPlanID, callback, asyncState);
        }
    }
}
