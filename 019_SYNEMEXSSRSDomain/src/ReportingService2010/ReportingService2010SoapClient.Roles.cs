/*
 * Wraps connection-test and role operations of the Reporting Services 2010 SOAP service over the
 * WCF channel that ClientBase supplies. Each operation comes in three calling styles. An explicit
 * interface member passes a request message unchanged to base.Channel, and a public overload
 * builds that request from loose arguments, sends it through the interface, copies response fields
 * into out parameters and returns the ServerInfoHeader. Begin/End pairs split the same work around
 * an IAsyncResult. The event-based XAsync methods hand ClientBase.InvokeAsync a positional
 * object[] and depend on their OnBegin, OnEnd and OnCompleted helpers agreeing on where each value
 * sits, so that the result reaches the matching XCompleted event.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Xml.Serialization;

namespace SYNEMEX.SSRS.Domain.ReportingService2010
{
	public partial class ReportingService2010SoapClient : ClientBase<ReportingService2010Soap>, ReportingService2010Soap
	{
        /// <summary>
        /// Runs as the BeginOperationDelegate and unpacks the array built by
        /// TestConnectForDataSourceDefinitionAsync by position: 0 header, 1 definition, 2 user
        /// name, 3 password. If the order changes on only one side, these casts throw
        /// InvalidCastException or silently swap the two strings. A null slot casts without error
        /// to these reference types.
        /// </summary>
        private IAsyncResult OnBeginTestConnectForDataSourceDefinition(object[] inValues, AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader header = ((TrustedUserHeader)(inValues[0]));
            DataSourceDefinition dataSourceDefinition = ((DataSourceDefinition)(inValues[1]));
            string userName = ((string)(inValues[2]));
            string password = ((string)(inValues[3]));
            return this.BeginTestConnectForDataSourceDefinition(header, dataSourceDefinition, userName, password, callback, asyncState);
        }

        /// <summary>
        /// Runs as the EndOperationDelegate once the channel finishes. The order of the returned
        /// array is the order of e.Results handed to the completed event args: success flag at 0,
        /// error text at 1, ServerInfoHeader at 2.
        /// </summary>
        private object[] OnEndTestConnectForDataSourceDefinition(IAsyncResult result)
        {
            // GetDefaultValueForInitialization yields default(T), so false and null here. Neither
            // value reaches the array, because the End call assigns both out parameters before
            // returning.
            bool connectSuccessful = this.GetDefaultValueForInitialization<bool>();
            string connectError = this.GetDefaultValueForInitialization<string>();
            // If the operation faulted, this call throws and no array is built; InvokeAsync then
            // reports the exception through the completed event's Error rather than through
            // Results.
            ServerInfoHeader retVal = this.EndTestConnectForDataSourceDefinition(result, out connectSuccessful, out connectError);
            return new object[] {
                    connectSuccessful,
                    connectError,
                    retVal};
        }

        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts when the operation ends, with an
        /// InvokeAsyncCompletedEventArgs as state. With no subscriber to the event, the outcome,
        /// including any error, is dropped without notice.
        /// </summary>
        private void OnTestConnectForDataSourceDefinitionCompleted(object state)
        {
            if ((this.TestConnectForDataSourceDefinitionCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are passed straight through, so handlers
                // see exactly the array from OnEndTestConnectForDataSourceDefinition.
                this.TestConnectForDataSourceDefinitionCompleted(this, new TestConnectForDataSourceDefinitionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState, so every handler sees e.UserState as null. Use the other
        /// overload when several calls are in flight and their completions must be told apart.
        /// </summary>
        public void TestConnectForDataSourceDefinitionAsync(TrustedUserHeader TrustedUserHeader, DataSourceDefinition DataSourceDefinition, string UserName, string Password)
        {
            this.TestConnectForDataSourceDefinitionAsync(TrustedUserHeader, DataSourceDefinition, UserName, Password, null);
        }
        public void TestConnectForDataSourceDefinitionAsync(TrustedUserHeader TrustedUserHeader, DataSourceDefinition DataSourceDefinition, string UserName, string Password, object userState)
        {
            // Each of the three delegates is created on first use and kept in a field, so later
            // calls reuse the same instances.
            if ((this.onBeginTestConnectForDataSourceDefinitionDelegate == null))
            {
                this.onBeginTestConnectForDataSourceDefinitionDelegate = new BeginOperationDelegate(this.OnBeginTestConnectForDataSourceDefinition);
            }
            if ((this.onEndTestConnectForDataSourceDefinitionDelegate == null))
            {
                this.onEndTestConnectForDataSourceDefinitionDelegate = new EndOperationDelegate(this.OnEndTestConnectForDataSourceDefinition);
            }
            if ((this.onTestConnectForDataSourceDefinitionCompletedDelegate == null))
            {
                this.onTestConnectForDataSourceDefinitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTestConnectForDataSourceDefinitionCompleted);
            }
            // Returns at once; the result arrives only through
            // TestConnectForDataSourceDefinitionCompleted. The element order of this array must
            // match the indexes read in OnBeginTestConnectForDataSourceDefinition.
            this.InvokeAsync(this.onBeginTestConnectForDataSourceDefinitionDelegate, new object[] {
                        TrustedUserHeader,
                        DataSourceDefinition,
                        UserName,
                        Password}, this.onEndTestConnectForDataSourceDefinitionDelegate, this.onTestConnectForDataSourceDefinitionCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface member, reachable only through a ReportingService2010Soap reference;
        /// EditorBrowsable Advanced keeps it out of the default IntelliSense list. It forwards the
        /// message unchanged to the channel proxy, which performs the SOAP call.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        TestConnectForItemDataSourceResponse ReportingService2010Soap.TestConnectForItemDataSource(TestConnectForItemDataSourceRequest request)
        {
            return base.Channel.TestConnectForItemDataSource(request);
        }
        
        /// <summary>
        /// Synchronous form that blocks until the reply arrives. It packs the five arguments into
        /// one request and splits the response: the success flag and error text go to the out
        /// parameters, and the ServerInfoHeader is returned. A SOAP fault comes back as an
        /// exception from the channel, so the out values are never read in that case.
        /// </summary>
        public ServerInfoHeader TestConnectForItemDataSource(TrustedUserHeader TrustedUserHeader, string ItemPath, string DataSourceName, string UserName, string Password, out bool TestConnectForItemDataSourceResult, out string ConnectError)
        {
            TestConnectForItemDataSourceRequest inValue = new TestConnectForItemDataSourceRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.DataSourceName = DataSourceName;
            inValue.UserName = UserName;
            inValue.Password = Password;
            // The cast is required because the message-based overload is implemented explicitly;
            // without it, this call could not reach that member.
            TestConnectForItemDataSourceResponse retVal = ((ReportingService2010Soap)(this)).TestConnectForItemDataSource(inValue);
            TestConnectForItemDataSourceResult = retVal.TestConnectForItemDataSourceResult;
            ConnectError = retVal.ConnectError;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Explicit Begin half; the channel starts the call and later invokes callback with
        /// asyncState.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginTestConnectForItemDataSource(TestConnectForItemDataSourceRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginTestConnectForItemDataSource(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the synchronous form. The IAsyncResult returned here must
        /// later be passed to EndTestConnectForItemDataSource to collect the outcome or the fault.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTestConnectForItemDataSource(TrustedUserHeader TrustedUserHeader, string ItemPath, string DataSourceName, string UserName, string Password, System.AsyncCallback callback, object asyncState)
        {
            TestConnectForItemDataSourceRequest inValue = new TestConnectForItemDataSourceRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.DataSourceName = DataSourceName;
            inValue.UserName = UserName;
            inValue.Password = Password;
            return ((ReportingService2010Soap)(this)).BeginTestConnectForItemDataSource(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit End half; it returns the whole response message, or throws the fault raised by
        /// the call.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        TestConnectForItemDataSourceResponse ReportingService2010Soap.EndTestConnectForItemDataSource(System.IAsyncResult result)
        {
            return base.Channel.EndTestConnectForItemDataSource(result);
        }

        /// <summary>
        /// Accepts only an IAsyncResult from BeginTestConnectForItemDataSource and unpacks the same
        /// three values as the synchronous form.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndTestConnectForItemDataSource(System.IAsyncResult result, out bool TestConnectForItemDataSourceResult, out string ConnectError)
        {
            TestConnectForItemDataSourceResponse retVal = ((ReportingService2010Soap)(this)).EndTestConnectForItemDataSource(result);
            TestConnectForItemDataSourceResult = retVal.TestConnectForItemDataSourceResult;
            ConnectError = retVal.ConnectError;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Positions 0 to 4 are header, item path, data source name, user name and password,
        /// matching the array in TestConnectForItemDataSourceAsync. The three string slots have the
        /// same type, so swapping them on one side goes unnoticed at run time.
        /// </summary>
        private System.IAsyncResult OnBeginTestConnectForItemDataSource(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader header = ((TrustedUserHeader)(inValues[0]));
            string itemPath = ((string)(inValues[1]));
            string dataSourceName = ((string)(inValues[2]));
            string userName = ((string)(inValues[3]));
            string password = ((string)(inValues[4]));
            return this.BeginTestConnectForItemDataSource(header, itemPath, dataSourceName, userName, password, callback, asyncState);
        }
        
        /// <summary>
        /// The returned order is result flag, error text, then ServerInfoHeader, and consumers of
        /// e.Results read it by these indexes. The default values from
        /// GetDefaultValueForInitialization are always overwritten by the End call.
        /// </summary>
        private object[] OnEndTestConnectForItemDataSource(System.IAsyncResult result)
        {
            bool testConnectForItemDataSourceResult = this.GetDefaultValueForInitialization<bool>();
            string connectError = this.GetDefaultValueForInitialization<string>();
            ServerInfoHeader retVal = this.EndTestConnectForItemDataSource(result, out testConnectForItemDataSourceResult, out connectError);
            return new object[] {
                    testConnectForItemDataSourceResult,
                    connectError,
                    retVal};
        }
        
        /// <summary>
        /// Posted back by InvokeAsync when the call ends; it raises
        /// TestConnectForItemDataSourceCompleted only if someone has subscribed.
        /// </summary>
        private void OnTestConnectForItemDataSourceCompleted(object state)
        {
            if ((this.TestConnectForItemDataSourceCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.TestConnectForItemDataSourceCompleted(this, new TestConnectForItemDataSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState, for callers that run one call at a time.
        /// </summary>
        public void TestConnectForItemDataSourceAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, string DataSourceName, string UserName, string Password)
        {
            this.TestConnectForItemDataSourceAsync(TrustedUserHeader, ItemPath, DataSourceName, UserName, Password, null);
        }
        
        /// <summary>
        /// Reuses the three cached delegates once they exist, then starts the call without
        /// blocking.
        /// </summary>
        public void TestConnectForItemDataSourceAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, string DataSourceName, string UserName, string Password, object userState)
        {
            if ((this.onBeginTestConnectForItemDataSourceDelegate == null))
            {
                this.onBeginTestConnectForItemDataSourceDelegate = new BeginOperationDelegate(this.OnBeginTestConnectForItemDataSource);
            }
            if ((this.onEndTestConnectForItemDataSourceDelegate == null))
            {
                this.onEndTestConnectForItemDataSourceDelegate = new EndOperationDelegate(this.OnEndTestConnectForItemDataSource);
            }
            if ((this.onTestConnectForItemDataSourceCompletedDelegate == null))
            {
                this.onTestConnectForItemDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTestConnectForItemDataSourceCompleted);
            }
            // Argument order here defines the indexes that OnBeginTestConnectForItemDataSource
            // reads.
            this.InvokeAsync(this.onBeginTestConnectForItemDataSourceDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        DataSourceName,
                        UserName,
                        Password}, this.onEndTestConnectForItemDataSourceDelegate, this.onTestConnectForItemDataSourceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a CreateRole request message to the channel as-is.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        CreateRoleResponse ReportingService2010Soap.CreateRole(CreateRoleRequest request)
        {
            return base.Channel.CreateRole(request);
        }
        
        /// <summary>
        /// Copies Name, Description and TaskIDs into the request. The response carries only the
        /// ServerInfoHeader, so success shows as a normal return and failure as an exception from
        /// the channel.
        /// </summary>
        public ServerInfoHeader CreateRole(TrustedUserHeader TrustedUserHeader, string Name, string Description, string[] TaskIDs)
        {
            CreateRoleRequest inValue = new CreateRoleRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Name = Name;
            inValue.Description = Description;
            inValue.TaskIDs = TaskIDs;
            CreateRoleResponse retVal = ((ReportingService2010Soap)(this)).CreateRole(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Explicit Begin for CreateRole; completion is reported through callback.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginCreateRole(CreateRoleRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateRole(request, callback, asyncState);
        }
        
        /// <summary>
        /// Same request-building as CreateRole; the returned IAsyncResult belongs to EndCreateRole.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateRole(TrustedUserHeader TrustedUserHeader, string Name, string Description, string[] TaskIDs, System.AsyncCallback callback, object asyncState)
        {
            CreateRoleRequest inValue = new CreateRoleRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Name = Name;
            inValue.Description = Description;
            inValue.TaskIDs = TaskIDs;
            return ((ReportingService2010Soap)(this)).BeginCreateRole(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response, or throws if the call failed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        CreateRoleResponse ReportingService2010Soap.EndCreateRole(System.IAsyncResult result)
        {
            return base.Channel.EndCreateRole(result);
        }

        /// <summary>
        /// Has no out values, because the response holds only the header.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndCreateRole(System.IAsyncResult result)
        {
            CreateRoleResponse retVal = ((ReportingService2010Soap)(this)).EndCreateRole(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Index 3 must hold a string[] or null; any other array type fails the cast. Order matches
        /// CreateRoleAsync: header, name, description, task IDs.
        /// </summary>
        private System.IAsyncResult OnBeginCreateRole(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader header = ((TrustedUserHeader)(inValues[0]));
            string name = ((string)(inValues[1]));
            string description = ((string)(inValues[2]));
            string[] tasks = ((string[])(inValues[3]));
            return this.BeginCreateRole(header, name, description, tasks, callback, asyncState);
        }
        
        /// <summary>
        /// A one-element array, so e.Results[0] is the ServerInfoHeader.
        /// </summary>
        private object[] OnEndCreateRole(System.IAsyncResult result)
        {
            ServerInfoHeader retVal = this.EndCreateRole(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CreateRoleCompleted only if it has subscribers; otherwise the outcome, including
        /// any error, is lost.
        /// </summary>
        private void OnCreateRoleCompleted(object state)
        {
            if ((this.CreateRoleCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateRoleCompleted(this, new CreateRoleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts CreateRole with a null userState.
        /// </summary>
        public void CreateRoleAsync(TrustedUserHeader TrustedUserHeader, string Name, string Description, string[] TaskIDs)
        {
            this.CreateRoleAsync(TrustedUserHeader, Name, Description, TaskIDs, null);
        }
        
        /// <summary>
        /// Lazily builds and caches the three delegates that InvokeAsync needs, then starts the
        /// call.
        /// </summary>
        public void CreateRoleAsync(TrustedUserHeader TrustedUserHeader, string Name, string Description, string[] TaskIDs, object userState)
        {
            if ((this.onBeginCreateRoleDelegate == null))
            {
                this.onBeginCreateRoleDelegate = new BeginOperationDelegate(this.OnBeginCreateRole);
            }
            if ((this.onEndCreateRoleDelegate == null))
            {
                this.onEndCreateRoleDelegate = new EndOperationDelegate(this.OnEndCreateRole);
            }
            if ((this.onCreateRoleCompletedDelegate == null))
            {
                this.onCreateRoleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateRoleCompleted);
            }
            // Argument positions in this array must stay in step with OnBeginCreateRole.
            this.InvokeAsync(this.onBeginCreateRoleDelegate, new object[] {
                        TrustedUserHeader,
                        Name,
                        Description,
                        TaskIDs}, this.onEndCreateRoleDelegate, this.onCreateRoleCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a SetRoleProperties message unchanged to the channel.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SetRolePropertiesResponse ReportingService2010Soap.SetRoleProperties(SetRolePropertiesRequest request)
        {
            return base.Channel.SetRoleProperties(request);
        }
        
        /// <summary>
        /// Takes the same argument shape as CreateRole but builds a SetRolePropertiesRequest, so
        /// the service receives a different operation. Only the ServerInfoHeader comes back.
        /// </summary>
        public ServerInfoHeader SetRoleProperties(TrustedUserHeader TrustedUserHeader, string Name, string Description, string[] TaskIDs)
        {
            SetRolePropertiesRequest inValue = new SetRolePropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Name = Name;
            inValue.Description = Description;
            inValue.TaskIDs = TaskIDs;
            SetRolePropertiesResponse retVal = ((ReportingService2010Soap)(this)).SetRoleProperties(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Explicit Begin for SetRoleProperties.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginSetRoleProperties(SetRolePropertiesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetRoleProperties(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request the same way as the synchronous form; pair the result with
        /// EndSetRoleProperties.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetRoleProperties(TrustedUserHeader TrustedUserHeader, string Name, string Description, string[] TaskIDs, System.AsyncCallback callback, object asyncState)
        {
            SetRolePropertiesRequest inValue = new SetRolePropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Name = Name;
            inValue.Description = Description;
            inValue.TaskIDs = TaskIDs;
            return ((ReportingService2010Soap)(this)).BeginSetRoleProperties(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response, or throws the call's fault.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SetRolePropertiesResponse ReportingService2010Soap.EndSetRoleProperties(System.IAsyncResult result)
        {
            return base.Channel.EndSetRoleProperties(result);
        }

        /// <summary>
        /// Unwraps only the header, since the response has no other data.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndSetRoleProperties(System.IAsyncResult result)
        {
            SetRolePropertiesResponse retVal = ((ReportingService2010Soap)(this)).EndSetRoleProperties(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads header, name, description and task IDs from positions 0 to 3, as laid out in
        /// SetRolePropertiesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetRoleProperties(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader header = ((TrustedUserHeader)(inValues[0]));
            string name = ((string)(inValues[1]));
            string description = ((string)(inValues[2]));
            string[] tasks = ((string[])(inValues[3]));
            return this.BeginSetRoleProperties(header, name, description, tasks, callback, asyncState);
        }
        
        /// <summary>
        /// A single-element result, with the header at index 0.
        /// </summary>
        private object[] OnEndSetRoleProperties(System.IAsyncResult result)
        {
            ServerInfoHeader retVal = this.EndSetRoleProperties(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetRolePropertiesCompleted for subscribers, carrying the error or cancel state
        /// from InvokeAsync.
        /// </summary>
        private void OnSetRolePropertiesCompleted(object state)
        {
            if ((this.SetRolePropertiesCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetRolePropertiesCompleted(this, new SetRolePropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts SetRoleProperties with a null userState.
        /// </summary>
        public void SetRolePropertiesAsync(TrustedUserHeader TrustedUserHeader, string Name, string Description, string[] TaskIDs)
        {
            this.SetRolePropertiesAsync(TrustedUserHeader, Name, Description, TaskIDs, null);
        }
        
        /// <summary>
        /// Creates each delegate on its first use, then hands the call to InvokeAsync.
        /// </summary>
        public void SetRolePropertiesAsync(TrustedUserHeader TrustedUserHeader, string Name, string Description, string[] TaskIDs, object userState)
        {
            if ((this.onBeginSetRolePropertiesDelegate == null))
            {
                this.onBeginSetRolePropertiesDelegate = new BeginOperationDelegate(this.OnBeginSetRoleProperties);
            }
            if ((this.onEndSetRolePropertiesDelegate == null))
            {
                this.onEndSetRolePropertiesDelegate = new EndOperationDelegate(this.OnEndSetRoleProperties);
            }
            if ((this.onSetRolePropertiesCompletedDelegate == null))
            {
                this.onSetRolePropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetRolePropertiesCompleted);
            }
            // Array order must match the indexes in OnBeginSetRoleProperties.
            this.InvokeAsync(this.onBeginSetRolePropertiesDelegate, new object[] {
                        TrustedUserHeader,
                        Name,
                        Description,
                        TaskIDs}, this.onEndSetRolePropertiesDelegate, this.onSetRolePropertiesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a GetRoleProperties message unchanged to the channel.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetRolePropertiesResponse ReportingService2010Soap.GetRoleProperties(GetRolePropertiesRequest request)
        {
            return base.Channel.GetRoleProperties(request);
        }
        
        /// <summary>
        /// Sends Name and SiteUrl. TaskIDs and Description come back as out parameters and the
        /// ServerInfoHeader as the return value; the out values are whatever the response
        /// deserialized into, which may be null.
        /// </summary>
        public ServerInfoHeader GetRoleProperties(TrustedUserHeader TrustedUserHeader, string Name, string SiteUrl, out string[] TaskIDs, out string Description)
        {
            GetRolePropertiesRequest inValue = new GetRolePropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Name = Name;
            inValue.SiteUrl = SiteUrl;
            GetRolePropertiesResponse retVal = ((ReportingService2010Soap)(this)).GetRoleProperties(inValue);
            TaskIDs = retVal.TaskIDs;
            Description = retVal.Description;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Explicit Begin for GetRoleProperties.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetRoleProperties(GetRolePropertiesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetRoleProperties(request, callback, asyncState);
        }
        
        /// <summary>
        /// Takes only the two input strings; the outputs are collected by EndGetRoleProperties.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRoleProperties(TrustedUserHeader TrustedUserHeader, string Name, string SiteUrl, System.AsyncCallback callback, object asyncState)
        {
            GetRolePropertiesRequest inValue = new GetRolePropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Name = Name;
            inValue.SiteUrl = SiteUrl;
            return ((ReportingService2010Soap)(this)).BeginGetRoleProperties(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response, or throws the call's fault.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetRolePropertiesResponse ReportingService2010Soap.EndGetRoleProperties(System.IAsyncResult result)
        {
            return base.Channel.EndGetRoleProperties(result);
        }

        /// <summary>
        /// Copies TaskIDs and Description from the same response message the synchronous form uses.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndGetRoleProperties(System.IAsyncResult result, out string[] TaskIDs, out string Description)
        {
            GetRolePropertiesResponse retVal = ((ReportingService2010Soap)(this)).EndGetRoleProperties(result);
            TaskIDs = retVal.TaskIDs;
            Description = retVal.Description;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Index 1 is the role name and index 2 the site URL, both strings, so a swap on one side
        /// is not caught by the casts.
        /// </summary>
        private System.IAsyncResult OnBeginGetRoleProperties(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader header = ((TrustedUserHeader)(inValues[0]));
            string name = ((string)(inValues[1]));
            string siteUrl = ((string)(inValues[2]));
            return this.BeginGetRoleProperties(header, name, siteUrl, callback, asyncState);
        }
        
        /// <summary>
        /// The output order differs from the input order: task IDs at 0, description at 1, header
        /// at 2, and e.Results is read in that order.
        /// </summary>
        private object[] OnEndGetRoleProperties(System.IAsyncResult result)
        {
            string[] taskIDs = this.GetDefaultValueForInitialization<string[]>();
            string description = this.GetDefaultValueForInitialization<string>();
            ServerInfoHeader retVal = this.EndGetRoleProperties(result, out taskIDs, out description);
            return new object[] {
                    taskIDs,
                    description,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetRolePropertiesCompleted if subscribed, passing the results array through
        /// unchanged.
        /// </summary>
        private void OnGetRolePropertiesCompleted(object state)
        {
            if ((this.GetRolePropertiesCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetRolePropertiesCompleted(this, new GetRolePropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts GetRoleProperties with a null userState.
        /// </summary>
        public void GetRolePropertiesAsync(TrustedUserHeader TrustedUserHeader, string Name, string SiteUrl)
        {
            this.GetRolePropertiesAsync(TrustedUserHeader, Name, SiteUrl, null);
        }
        
        /// <summary>
        /// Caches the three delegates on first use, then starts the call without blocking.
        /// </summary>
        public void GetRolePropertiesAsync(TrustedUserHeader TrustedUserHeader, string Name, string SiteUrl, object userState)
        {
            if ((this.onBeginGetRolePropertiesDelegate == null))
            {
                this.onBeginGetRolePropertiesDelegate = new BeginOperationDelegate(this.OnBeginGetRoleProperties);
            }
            if ((this.onEndGetRolePropertiesDelegate == null))
            {
                this.onEndGetRolePropertiesDelegate = new EndOperationDelegate(this.OnEndGetRoleProperties);
            }
            if ((this.onGetRolePropertiesCompletedDelegate == null))
            {
                this.onGetRolePropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRolePropertiesCompleted);
            }
            // Three-element array; its positions must match OnBeginGetRoleProperties.
            this.InvokeAsync(this.onBeginGetRolePropertiesDelegate, new object[] {
                        TrustedUserHeader,
                        Name,
                        SiteUrl}, this.onEndGetRolePropertiesDelegate, this.onGetRolePropertiesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a DeleteRole message unchanged to the channel.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        DeleteRoleResponse ReportingService2010Soap.DeleteRole(DeleteRoleRequest request)
        {
            return base.Channel.DeleteRole(request);
        }
        
        /// <summary>
        /// Sends only the header and Name; a normal return means the call succeeded, and a fault
        /// comes back as an exception.
        /// </summary>
        public ServerInfoHeader DeleteRole(TrustedUserHeader TrustedUserHeader, string Name)
        {
            DeleteRoleRequest inValue = new DeleteRoleRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Name = Name;
            DeleteRoleResponse retVal = ((ReportingService2010Soap)(this)).DeleteRole(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Explicit Begin for DeleteRole.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginDeleteRole(DeleteRoleRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeleteRole(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the two-field request; pair the result with EndDeleteRole.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteRole(TrustedUserHeader TrustedUserHeader, string Name, System.AsyncCallback callback, object asyncState)
        {
            DeleteRoleRequest inValue = new DeleteRoleRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Name = Name;
            return ((ReportingService2010Soap)(this)).BeginDeleteRole(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response, or throws the call's fault.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        DeleteRoleResponse ReportingService2010Soap.EndDeleteRole(System.IAsyncResult result)
        {
            return base.Channel.EndDeleteRole(result);
        }

        /// <summary>
        /// Returns only the header, since DeleteRoleResponse carries nothing else that is used
        /// here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndDeleteRole(System.IAsyncResult result)
        {
            DeleteRoleResponse retVal = ((ReportingService2010Soap)(this)).EndDeleteRole(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Position 0 is the header and position 1 the role name, as built in DeleteRoleAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteRole(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader header = ((TrustedUserHeader)(inValues[0]));
            string name = ((string)(inValues[1]));
            return this.BeginDeleteRole(header, name, callback, asyncState);
        }
        
        /// <summary>
        /// One-element array holding the header at index 0.
        /// </summary>
        private object[] OnEndDeleteRole(System.IAsyncResult result)
        {
            ServerInfoHeader retVal = this.EndDeleteRole(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises DeleteRoleCompleted for subscribers and does nothing otherwise.
        /// </summary>
        private void OnDeleteRoleCompleted(object state)
        {
            if ((this.DeleteRoleCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteRoleCompleted(this, new DeleteRoleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts DeleteRole with a null userState.
        /// </summary>
        public void DeleteRoleAsync(TrustedUserHeader TrustedUserHeader, string Name)
        {
            this.DeleteRoleAsync(TrustedUserHeader, Name, null);
        }
        
        /// <summary>
        /// Creates the delegates once and reuses them on later calls.
        /// </summary>
        public void DeleteRoleAsync(TrustedUserHeader TrustedUserHeader, string Name, object userState)
        {
            if ((this.onBeginDeleteRoleDelegate == null))
            {
                this.onBeginDeleteRoleDelegate = new BeginOperationDelegate(this.OnBeginDeleteRole);
            }
            if ((this.onEndDeleteRoleDelegate == null))
            {
                this.onEndDeleteRoleDelegate = new EndOperationDelegate(this.OnEndDeleteRole);
            }
            if ((this.onDeleteRoleCompletedDelegate == null))
            {
                this.onDeleteRoleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteRoleCompleted);
            }
            // Array order must stay in step with OnBeginDeleteRole.
            this.InvokeAsync(this.onBeginDeleteRoleDelegate, new object[] {
                        TrustedUserHeader,
                        Name}, this.onEndDeleteRoleDelegate, this.onDeleteRoleCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a ListRoles message unchanged to the channel.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ListRolesResponse ReportingService2010Soap.ListRoles(ListRolesRequest request)
        {
            return base.Channel.ListRoles(request);
        }
        
        /// <summary>
        /// Sends SecurityScope and SiteUrl and returns the role array through the out parameter
        /// Roles, which holds whatever the response deserialized, possibly null or empty, and the
        /// ServerInfoHeader as the return value.
        /// </summary>
        public ServerInfoHeader ListRoles(TrustedUserHeader TrustedUserHeader, string SecurityScope, string SiteUrl, out Role[] Roles)
        {
            ListRolesRequest inValue = new ListRolesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.SecurityScope = SecurityScope;
            inValue.SiteUrl = SiteUrl;
            ListRolesResponse retVal = ((ReportingService2010Soap)(this)).ListRoles(inValue);
            Roles = retVal.Roles;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Explicit Begin for ListRoles.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListRoles(ListRolesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginListRoles(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request as the synchronous form does; collect the outcome with EndListRoles.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListRoles(TrustedUserHeader TrustedUserHeader, string SecurityScope, string SiteUrl, System.AsyncCallback callback, object asyncState)
        {
            ListRolesRequest inValue = new ListRolesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.SecurityScope = SecurityScope;
            inValue.SiteUrl = SiteUrl;
            return ((ReportingService2010Soap)(this)).BeginListRoles(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response, or throws the call's fault.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ListRolesResponse ReportingService2010Soap.EndListRoles(System.IAsyncResult result)
        {
            return base.Channel.EndListRoles(result);
        }

        /// <summary>
        /// Unpacks Roles and the header from the response message.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ServerInfoHeader EndListRoles(System.IAsyncResult result, out Role[] Roles)
        {
            ListRolesResponse retVal = ((ReportingService2010Soap)(this)).EndListRoles(result);
            Roles = retVal.Roles;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Position 1 is the security scope and position 2 the site URL, matching ListRolesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginListRoles(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            TrustedUserHeader header = ((TrustedUserHeader)(inValues[0]));
            string securityScope = ((string)(inValues[1]));
            string siteUrl = ((string)(inValues[2]));
            return this.BeginListRoles(header, securityScope, siteUrl, callback, asyncState);
        }
        
        /// <summary>
        /// Places roles at index 0 and the header at index 1, so e.Results[0] holds the Role[].
        /// </summary>
        private object[] OnEndListRoles(System.IAsyncResult result)
        {
            Role[] roles = this.GetDefaultValueForInitialization<Role[]>();
            ServerInfoHeader retVal = this.EndListRoles(result, out roles);
            return new object[] {
                    roles,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListRolesCompleted for subscribers with the results, error, cancel flag and user
        /// state.
        /// </summary>
        private void OnListRolesCompleted(object state)
        {
            if ((this.ListRolesCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ListRolesCompleted(this, new ListRolesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts ListRoles with a null userState.
        /// </summary>
        public void ListRolesAsync(TrustedUserHeader TrustedUserHeader, string SecurityScope, string SiteUrl)
        {
            this.ListRolesAsync(TrustedUserHeader, SecurityScope, SiteUrl, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the three delegates, then begins the call through InvokeAsync.
        /// </summary>
        public void ListRolesAsync(TrustedUserHeader TrustedUserHeader, string SecurityScope, string SiteUrl, object userState)
        {
            if ((this.onBeginListRolesDelegate == null))
            {
                this.onBeginListRolesDelegate = new BeginOperationDelegate(this.OnBeginListRoles);
            }
            if ((this.onEndListRolesDelegate == null))
            {
                this.onEndListRolesDelegate = new EndOperationDelegate(this.OnEndListRoles);
            }
            if ((this.onListRolesCompletedDelegate == null))
            {
                this.onListRolesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListRolesCompleted);
            }
            // Element order here defines the indexes read by OnBeginListRoles.
            this.InvokeAsync(this.onBeginListRolesDelegate, new object[] {
                        TrustedUserHeader,
                        SecurityScope,
                        SiteUrl}, this.onEndListRolesDelegate, this.onListRolesCompletedDelegate, userState);
        }
    }
}
