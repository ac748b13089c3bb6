namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    public partial class ReportingService2010SoapClient : System.ServiceModel.ClientBase<ReportingService2010Soap>, ReportingService2010Soap {

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemPolicies(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            GetSystemPoliciesRequest inValue = new GetSystemPoliciesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010Soap)(this)).BeginGetSystemPolicies(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemPoliciesResponse ReportingService2010Soap.EndGetSystemPolicies(System.IAsyncResult result) {
            return base.Channel.EndGetSystemPolicies(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetSystemPolicies(System.IAsyncResult result, out Policy[] Policies) {
            GetSystemPoliciesResponse retVal = ((ReportingService2010Soap)(this)).EndGetSystemPolicies(result);
            Policies = retVal.Policies;
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginGetSystemPolicies(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            return this.BeginGetSystemPolicies(TrustedUserHeader, callback, asyncState);
        }
        
        private object[] OnEndGetSystemPolicies(System.IAsyncResult result) {
            Policy[] Policies;
            ServerInfoHeader ServerInfoHeader = this.EndGetSystemPolicies(result, out Policies);
            return new object[] {
                    Policies,
                    ServerInfoHeader};
        }
        
        private void OnGetSystemPoliciesCompleted(object state) {
            if ((this.GetSystemPoliciesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSystemPoliciesCompleted(this, new GetSystemPoliciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSystemPoliciesAsync(TrustedUserHeader TrustedUserHeader) {
            this.GetSystemPoliciesAsync(TrustedUserHeader, null);
        }

        public void GetSystemPoliciesAsync(TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginGetSystemPoliciesDelegate == null)) {
                this.onBeginGetSystemPoliciesDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginGetSystemPolicies);
            }
            if ((this.onEndGetSystemPoliciesDelegate == null)) {
                this.onEndGetSystemPoliciesDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndGetSystemPolicies);
            }
            if ((this.onGetSystemPoliciesCompletedDelegate == null)) {
                this.onGetSystemPoliciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemPoliciesCompleted);
            }
            base.InvokeAsync(this.onBeginGetSystemPoliciesDelegate, new object[] {
                        TrustedUserHeader}, this.onEndGetSystemPoliciesDelegate, this.onGetSystemPoliciesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListExtensionsResponse ReportingService2010Soap.ListExtensions(ListExtensionsRequest request) {
            return base.Channel.ListExtensions(request);
        }

        public ServerInfoHeader ListExtensions(TrustedUserHeader TrustedUserHeader, string ExtensionType, out Extension[] Extensions) {
            ListExtensionsRequest inValue = new ListExtensionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ExtensionType = ExtensionType;
            ListExtensionsResponse retVal = ((ReportingService2010Soap)(this)).ListExtensions(inValue);
            Extensions = retVal.Extensions;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListExtensions(ListExtensionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListExtensions(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListExtensions(TrustedUserHeader TrustedUserHeader, string ExtensionType, System.AsyncCallback callback, object asyncState) {
            ListExtensionsRequest inValue = new ListExtensionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ExtensionType = ExtensionType;
            return ((ReportingService2010Soap)(this)).BeginListExtensions(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListExtensionsResponse ReportingService2010Soap.EndListExtensions(System.IAsyncResult result) {
            return base.Channel.EndListExtensions(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListExtensions(System.IAsyncResult result, out Extension[] Extensions) {
            ListExtensionsResponse retVal = ((ReportingService2010Soap)(this)).EndListExtensions(result);
            Extensions = retVal.Extensions;
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginListExtensions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string ExtensionType = ((string)(inValues[1]));
            return this.BeginListExtensions(TrustedUserHeader, ExtensionType, callback, asyncState);
        }
        
        private object[] OnEndListExtensions(System.IAsyncResult result) {
            Extension[] Extensions;
            ServerInfoHeader ServerInfoHeader = this.EndListExtensions(result, out Extensions);
            return new object[] {
                    Extensions,
                    ServerInfoHeader};
        }
        
        private void OnListExtensionsCompleted(object state) {
            if ((this.ListExtensionsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListExtensionsCompleted(this, new ListExtensionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListExtensionsAsync(TrustedUserHeader TrustedUserHeader, string ExtensionType) {
            this.ListExtensionsAsync(TrustedUserHeader, ExtensionType, null);
        }

        public void ListExtensionsAsync(TrustedUserHeader TrustedUserHeader, string ExtensionType, object userState) {
            if ((this.onBeginListExtensionsDelegate == null)) {
                this.onBeginListExtensionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginListExtensions);
            }
            if ((this.onEndListExtensionsDelegate == null)) {
                this.onEndListExtensionsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndListExtensions);
            }
            if ((this.onListExtensionsCompletedDelegate == null)) {
                this.onListExtensionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListExtensionsCompleted);
            }
            base.InvokeAsync(this.onBeginListExtensionsDelegate, new object[] {
                        TrustedUserHeader,
                        ExtensionType}, this.onEndListExtensionsDelegate, this.onListExtensionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListExtensionTypesResponse ReportingService2010Soap.ListExtensionTypes(ListExtensionTypesRequest request) {
            return base.Channel.ListExtensionTypes(request);
        }

        public ServerInfoHeader ListExtensionTypes(TrustedUserHeader TrustedUserHeader, out string[] ListExtensionTypesResult) {
            ListExtensionTypesRequest inValue = new ListExtensionTypesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            ListExtensionTypesResponse retVal = ((ReportingService2010Soap)(this)).ListExtensionTypes(inValue);
            ListExtensionTypesResult = retVal.ListExtensionTypesResult;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListExtensionTypes(ListExtensionTypesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListExtensionTypes(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListExtensionTypes(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            ListExtensionTypesRequest inValue = new ListExtensionTypesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010Soap)(this)).BeginListExtensionTypes(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListExtensionTypesResponse ReportingService2010Soap.EndListExtensionTypes(System.IAsyncResult result) {
            return base.Channel.EndListExtensionTypes(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListExtensionTypes(System.IAsyncResult result, out string[] ListExtensionTypesResult) {
            ListExtensionTypesResponse retVal = ((ReportingService2010Soap)(this)).EndListExtensionTypes(result);
            ListExtensionTypesResult = retVal.ListExtensionTypesResult;
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginListExtensionTypes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            return this.BeginListExtensionTypes(TrustedUserHeader, callback, asyncState);
        }
        
        private object[] OnEndListExtensionTypes(System.IAsyncResult result) {
            string[] ListExtensionTypesResult;
            ServerInfoHeader ServerInfoHeader = this.EndListExtensionTypes(result, out ListExtensionTypesResult);
            return new object[] {
                    ListExtensionTypesResult,
                    ServerInfoHeader};
        }
        
        private void OnListExtensionTypesCompleted(object state) {
            if ((this.ListExtensionTypesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListExtensionTypesCompleted(this, new ListExtensionTypesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListExtensionTypesAsync(TrustedUserHeader TrustedUserHeader) {
            this.ListExtensionTypesAsync(TrustedUserHeader, null);
        }

        public void ListExtensionTypesAsync(TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginListExtensionTypesDelegate == null)) {
                this.onBeginListExtensionTypesDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginListExtensionTypes);
            }
            if ((this.onEndListExtensionTypesDelegate == null)) {
                this.onEndListExtensionTypesDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndListExtensionTypes);
            }
            if ((this.onListExtensionTypesCompletedDelegate == null)) {
                this.onListExtensionTypesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListExtensionTypesCompleted);
            }
            base.InvokeAsync(this.onBeginListExtensionTypesDelegate, new object[] {
                        TrustedUserHeader}, this.onEndListExtensionTypesDelegate, this.onListExtensionTypesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListEventsResponse ReportingService2010Soap.ListEvents(ListEventsRequest request) {
            return base.Channel.ListEvents(request);
        }

        public ServerInfoHeader ListEvents(TrustedUserHeader TrustedUserHeader, out Event[] Events) {
            ListEventsRequest inValue = new ListEventsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            ListEventsResponse retVal = ((ReportingService2010Soap)(this)).ListEvents(inValue);
            Events = retVal.Events;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListEvents(ListEventsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListEvents(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListEvents(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            ListEventsRequest inValue = new ListEventsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010Soap)(this)).BeginListEvents(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListEventsResponse ReportingService2010Soap.EndListEvents(System.IAsyncResult result) {
            return base.Channel.EndListEvents(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListEvents(System.IAsyncResult result, out Event[] Events) {
            ListEventsResponse retVal = ((ReportingService2010Soap)(this)).EndListEvents(result);
            Events = retVal.Events;
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginListEvents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            return this.BeginListEvents(TrustedUserHeader, callback, asyncState);
        }
        
        private object[] OnEndListEvents(System.IAsyncResult result) {
            Event[] Events;
            ServerInfoHeader ServerInfoHeader = this.EndListEvents(result, out Events);
            return new object[] {
                    Events,
                    ServerInfoHeader};
        }
        
        private void OnListEventsCompleted(object state) {
            if ((this.ListEventsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListEventsCompleted(this, new ListEventsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListEventsAsync(TrustedUserHeader TrustedUserHeader) {
            this.ListEventsAsync(TrustedUserHeader, null);
        }

        public void ListEventsAsync(TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginListEventsDelegate == null)) {
                this.onBeginListEventsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginListEvents);
            }
            if ((this.onEndListEventsDelegate == null)) {
                this.onEndListEventsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndListEvents);
            }
            if ((this.onListEventsCompletedDelegate == null)) {
                this.onListEventsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListEventsCompleted);
            }
            base.InvokeAsync(this.onBeginListEventsDelegate, new object[] {
                        TrustedUserHeader}, this.onEndListEventsDelegate, this.onListEventsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FireEventResponse ReportingService2010Soap.FireEvent(FireEventRequest request) {
            return base.Channel.FireEvent(request);
        }

        public ServerInfoHeader FireEvent(TrustedUserHeader TrustedUserHeader, string EventType, string EventData, string SiteUrl) {
            FireEventRequest inValue = new FireEventRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.EventType = EventType;
            inValue.EventData = EventData;
            inValue.SiteUrl = SiteUrl;
            FireEventResponse retVal = ((ReportingService2010Soap)(this)).FireEvent(inValue);
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginFireEvent(FireEventRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFireEvent(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFireEvent(TrustedUserHeader TrustedUserHeader, string EventType, string EventData, string SiteUrl, System.AsyncCallback callback, object asyncState) {
            FireEventRequest inValue = new FireEventRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.EventType = EventType;
            inValue.EventData = EventData;
            inValue.SiteUrl = SiteUrl;
            return ((ReportingService2010Soap)(this)).BeginFireEvent(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FireEventResponse ReportingService2010Soap.EndFireEvent(System.IAsyncResult result) {
            return base.Channel.EndFireEvent(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndFireEvent(System.IAsyncResult result) {
            FireEventResponse retVal = ((ReportingService2010Soap)(this)).EndFireEvent(result);
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginFireEvent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            string EventType = ((string)(inValues[1]));
            string EventData = ((string)(inValues[2]));
            string SiteUrl = ((string)(inValues[3]));
            return this.BeginFireEvent(TrustedUserHeader, EventType, EventData, SiteUrl, callback, asyncState);
        }
        
        private object[] OnEndFireEvent(System.IAsyncResult result) {
            ServerInfoHeader ServerInfoHeader = this.EndFireEvent(result);
            return new object[] {
                    ServerInfoHeader};
        }
        
        private void OnFireEventCompleted(object state) {
            if ((this.FireEventCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.FireEventCompleted(this, new FireEventCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FireEventAsync(TrustedUserHeader TrustedUserHeader, string EventType, string EventData, string SiteUrl) {
            this.FireEventAsync(TrustedUserHeader, EventType, EventData, SiteUrl, null);
        }

        public void FireEventAsync(TrustedUserHeader TrustedUserHeader, string EventType, string EventData, string SiteUrl, object userState) {
            if ((this.onBeginFireEventDelegate == null)) {
                this.onBeginFireEventDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginFireEvent);
            }
            if ((this.onEndFireEventDelegate == null)) {
                this.onEndFireEventDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndFireEvent);
            }
            if ((this.onFireEventCompletedDelegate == null)) {
                this.onFireEventCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFireEventCompleted);
            }
            base.InvokeAsync(this.onBeginFireEventDelegate, new object[] {
                        TrustedUserHeader,
                        EventType,
                        EventData,
                        SiteUrl}, this.onEndFireEventDelegate, this.onFireEventCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListJobsResponse ReportingService2010Soap.ListJobs(ListJobsRequest request) {
            return base.Channel.ListJobs(request);
        }

        public ServerInfoHeader ListJobs(TrustedUserHeader TrustedUserHeader, out Job[] Jobs) {
            ListJobsRequest inValue = new ListJobsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            ListJobsResponse retVal = ((ReportingService2010Soap)(this)).ListJobs(inValue);
            Jobs = retVal.Jobs;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListJobs(ListJobsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListJobs(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListJobs(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            ListJobsRequest inValue = new ListJobsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010Soap)(this)).BeginListJobs(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListJobsResponse ReportingService2010Soap.EndListJobs(System.IAsyncResult result) {
            return base.Channel.EndListJobs(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListJobs(System.IAsyncResult result, out Job[] Jobs) {
            ListJobsResponse retVal = ((ReportingService2010Soap)(this)).EndListJobs(result);
            Jobs = retVal.Jobs;
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginListJobs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            return this.BeginListJobs(TrustedUserHeader, callback, asyncState);
        }
        
        private object[] OnEndListJobs(System.IAsyncResult result) {
            Job[] Jobs;
            ServerInfoHeader ServerInfoHeader = this.EndListJobs(result, out Jobs);
            return new object[] {
                    Jobs,
                    ServerInfoHeader};
        }
        
        private void OnListJobsCompleted(object state) {
            if ((this.ListJobsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListJobsCompleted(this, new ListJobsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListJobsAsync(TrustedUserHeader TrustedUserHeader) {
            this.ListJobsAsync(TrustedUserHeader, null);
        }

        public void ListJobsAsync(TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginListJobsDelegate == null)) {
                this.onBeginListJobsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginListJobs);
            }
            if ((this.onEndListJobsDelegate == null)) {
                this.onEndListJobsDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndListJobs);
            }
            if ((this.onListJobsCompletedDelegate == null)) {
                this.onListJobsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListJobsCompleted);
            }
            base.InvokeAsync(this.onBeginListJobsDelegate, new object[] {
                        TrustedUserHeader}, this.onEndListJobsDelegate, this.onListJobsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListJobTypesResponse ReportingService2010Soap.ListJobTypes(ListJobTypesRequest request) {
            return base.Channel.ListJobTypes(request);
        }

        public ServerInfoHeader ListJobTypes(TrustedUserHeader TrustedUserHeader, out string[] ListJobTypesResult) {
            ListJobTypesRequest inValue = new ListJobTypesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            ListJobTypesResponse retVal = ((ReportingService2010Soap)(this)).ListJobTypes(inValue);
            ListJobTypesResult = retVal.ListJobTypesResult;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListJobTypes(ListJobTypesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListJobTypes(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListJobTypes(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            ListJobTypesRequest inValue = new ListJobTypesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010Soap)(this)).BeginListJobTypes(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListJobTypesResponse ReportingService2010Soap.EndListJobTypes(System.IAsyncResult result) {
            return base.Channel.EndListJobTypes(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListJobTypes(System.IAsyncResult result, out string[] ListJobTypesResult) {
            ListJobTypesResponse retVal = ((ReportingService2010Soap)(this)).EndListJobTypes(result);
            ListJobTypesResult = retVal.ListJobTypesResult;
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginListJobTypes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            return this.BeginListJobTypes(TrustedUserHeader, callback, asyncState);
        }
        
        private object[] OnEndListJobTypes(System.IAsyncResult result) {
            string[] ListJobTypesResult;
            ServerInfoHeader ServerInfoHeader = this.EndListJobTypes(result, out ListJobTypesResult);
            return new object[] {
                    ListJobTypesResult,
                    ServerInfoHeader};
        }
        
        private void OnListJobTypesCompleted(object state) {
            if ((this.ListJobTypesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListJobTypesCompleted(this, new ListJobTypesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListJobTypesAsync(TrustedUserHeader TrustedUserHeader) {
            this.ListJobTypesAsync(TrustedUserHeader, null);
        }

        public void ListJobTypesAsync(TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginListJobTypesDelegate == null)) {
                this.onBeginListJobTypesDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.BeginOperationDelegate(this.OnBeginListJobTypes);
            }
            if ((this.onEndListJobTypesDelegate == null)) {
                this.onEndListJobTypesDelegate = new System.ServiceModel.ClientBase<ReportingService2010Soap>.EndOperationDelegate(this.OnEndListJobTypes);
            }
            if ((this.onListJobTypesCompletedDelegate == null)) {
                this.onListJobTypesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListJobTypesCompleted);
            }
            base.InvokeAsync(this.onBeginListJobTypesDelegate, new object[] {
                        TrustedUserHeader}, this.onEndListJobTypesDelegate, this.onListJobTypesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListJobActionsResponse ReportingService2010Soap.ListJobActions(ListJobActionsRequest request) {
            return base.Channel.ListJobActions(request);
        }

        public ServerInfoHeader ListJobActions(TrustedUserHeader TrustedUserHeader, out string[] ListJobActionsResult) {
            ListJobActionsRequest inValue = new ListJobActionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            ListJobActionsResponse retVal = ((ReportingService2010Soap)(this)).ListJobActions(inValue);
            ListJobActionsResult = retVal.ListJobActionsResult;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListJobActions(ListJobActionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListJobActions(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListJobActions(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            ListJobActionsRequest inValue = new ListJobActionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010Soap)(this)).BeginListJobActions(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListJobActionsResponse ReportingService2010Soap.EndListJobActions(System.IAsyncResult result) {
            return base.Channel.EndListJobActions(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListJobActions(System.IAsyncResult result, out string[] ListJobActionsResult) {
            ListJobActionsResponse retVal = ((ReportingService2010Soap)(this)).EndListJobActions(result);
            ListJobActionsResult = retVal.ListJobActionsResult;
            return retVal.ServerInfoHeader;
        }
        
        private System.IAsyncResult OnBeginListJobActions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader TrustedUserHeader = ((TrustedUserHeader)(inValues[0]));
            return this.BeginListJobActions(TrustedUserHeader, callback, asyncState);
        }
        
        private object[] OnEndListJobActions(System.IAsyncResult result) {
            string[] ListJobActionsResult;
            ServerInfoHeader ServerInfoHeader = this.EndListJobActions(result, out ListJobActionsResult);
            return new object[] {
                    ListJobActionsResult,
                    ServerInfoHeader};
        }
    }
}
