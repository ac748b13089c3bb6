/*
 * Wraps several report-server SOAP operations (task listing, item and model-item policies, data
 * source prompts and model generation) as methods on a WCF client that share one pattern. For each
 * operation, an explicit interface member forwards a request object to ClientBase's Channel. A
 * public overload builds that request from loose arguments and unpacks the response into a
 * returned ServerInfoHeader and out parameters. Begin/End pairs follow the same shape for the
 * IAsyncResult pattern. The *Async methods feed ClientBase.InvokeAsync with cached OnBegin, OnEnd
 * and On*Completed delegates that pass arguments and results as positional object arrays, so each
 * array's order must agree between the method that packs it and the one that unpacks it.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;

namespace SYNEMEX.SSRS.Domain.ReportingService2010
{
	public partial class ReportingService2010SoapClient : ClientBase<ReportingService2010Soap>, ReportingService2010Soap
	{
		/// <summary>
		/// Explicit implementation that sends the ListTasks request object through the channel as
		/// is; every other ListTasks path in this class ends up here or at the Begin/End pair.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		ListTasksResponse ReportingService2010Soap.ListTasks(ListTasksRequest request)
		{
			return Channel.ListTasks(request);
		}

		/// <summary>
		/// Builds a ListTasksRequest from the header and security scope, sends it synchronously and
		/// splits the response into the returned ServerInfoHeader and the Tasks out value.
		/// </summary>
		public ServerInfoHeader ListTasks(TrustedUserHeader TrustedUserHeader, string SecurityScope, out Task[] Tasks)
		{
			ListTasksRequest request = new ListTasksRequest();
			request.TrustedUserHeader = TrustedUserHeader;
			request.SecurityScope = SecurityScope;
			// The cast is needed because the request-based member is an explicit interface
			// implementation and cannot be called through the class type.
			ListTasksResponse listTasksResponse = ((ReportingService2010Soap)this).ListTasks(request);
			// Tasks is copied straight from the response, so a response with no tasks yields
			// whatever the response holds, null included; no defaulting to an empty array happens
			// here.
			Tasks = listTasksResponse.Tasks;
			return listTasksResponse.ServerInfoHeader;
		}

		/// <summary>
		/// Starts the channel's asynchronous ListTasks send; the returned IAsyncResult must later
		/// be given to EndListTasks to collect the response.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		IAsyncResult ReportingService2010Soap.BeginListTasks(ListTasksRequest request, AsyncCallback callback, object asyncState)
		{
			return Channel.BeginListTasks(request, callback, asyncState);
		}

		/// <summary>
		/// Builds the same request as the synchronous overload, then starts the call; callback and
		/// asyncState pass through to the channel untouched.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public IAsyncResult BeginListTasks(TrustedUserHeader TrustedUserHeader, string SecurityScope, AsyncCallback callback, object asyncState)
		{
			ListTasksRequest request = new ListTasksRequest();
			request.TrustedUserHeader = TrustedUserHeader;
			request.SecurityScope = SecurityScope;
			return ((ReportingService2010Soap)this).BeginListTasks(request, callback, asyncState);
		}

		/// <summary>
		/// Completes the channel call that BeginListTasks started and returns the raw response
		/// object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		ListTasksResponse ReportingService2010Soap.EndListTasks(IAsyncResult result)
		{
			return Channel.EndListTasks(result);
		}

		/// <summary>
		/// Finishes a BeginListTasks call and unpacks the response the same way the synchronous
		/// overload does; any fault raised by the call surfaces here rather than at Begin.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ServerInfoHeader EndListTasks(IAsyncResult result, out Task[] Tasks)
		{
			ListTasksResponse listTasksResponse = ((ReportingService2010Soap)this).EndListTasks(result);
			Tasks = listTasksResponse.Tasks;
			return listTasksResponse.ServerInfoHeader;
		}

		/// <summary>
		/// Begin delegate used by InvokeAsync; it reads inValues by position, so index 0 must be
		/// the header and index 1 the security scope, matching the array ListTasksAsync builds.
		/// </summary>
		private IAsyncResult OnBeginListTasks(object[] inValues, AsyncCallback callback, object asyncState)
		{
			TrustedUserHeader targetTrustedUserHeader = (TrustedUserHeader)inValues[0];
			string securityScope = (string)inValues[1];
			return BeginListTasks(targetTrustedUserHeader, securityScope, callback, asyncState);
		}

		/// <summary>
		/// End delegate used by InvokeAsync; the returned array becomes the Results of the
		/// completed event args, with Tasks at index 0 and the ServerInfoHeader at index 1.
		/// </summary>
		private object[] OnEndListTasks(IAsyncResult result)
		{
			Task[] Tasks = GetDefaultValueForInitialization<Task[]>();
			ServerInfoHeader result2 = EndListTasks(result, out Tasks);
			return new object[2]
			{
			Tasks,
			result2
			};
		}

		/// <summary>
		/// Completion callback given to InvokeAsync; it receives ClientBase's
		/// InvokeAsyncCompletedEventArgs as an object and republishes its results, error, cancel
		/// flag and user state through ListTasksCompleted. With no subscribers nothing is raised
		/// and the outcome is dropped.
		/// </summary>
		private void OnListTasksCompleted(object state)
		{
			if (ListTasksCompleted != null)
			{
				ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs invokeAsyncCompletedEventArgs = (ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)state;
				ListTasksCompleted(this, new ListTasksCompletedEventArgs(invokeAsyncCompletedEventArgs.Results, invokeAsyncCompletedEventArgs.Error, invokeAsyncCompletedEventArgs.Cancelled, invokeAsyncCompletedEventArgs.UserState));
			}
		}

		/// <summary>
		/// Starts the event-based call with a null user state.
		/// </summary>
		public void ListTasksAsync(TrustedUserHeader TrustedUserHeader, string SecurityScope)
		{
			ListTasksAsync(TrustedUserHeader, SecurityScope, null);
		}

		/// <summary>
		/// Each delegate field is created on first use and reused by later calls, so one delegate
		/// instance per role serves every ListTasksAsync call on this client.
		/// </summary>
		public void ListTasksAsync(TrustedUserHeader TrustedUserHeader, string SecurityScope, object userState)
		{
			if (onBeginListTasksDelegate == null)
				onBeginListTasksDelegate = OnBeginListTasks;
			if (onEndListTasksDelegate == null)
				onEndListTasksDelegate = OnEndListTasks;
			if (onListTasksCompletedDelegate == null)
				onListTasksCompletedDelegate = OnListTasksCompleted;
			// Example: ListTasksAsync(header, "System") packs {header, "System"}; OnBeginListTasks
			// then casts index 0 to TrustedUserHeader and index 1 to string, so changing this
			// order breaks the casts.
			InvokeAsync(onBeginListTasksDelegate, new object[2]
			{
			TrustedUserHeader,
			SecurityScope
			}, onEndListTasksDelegate, onListTasksCompletedDelegate, userState);
		}

		/// <summary>
		/// Explicit implementation that sends a SetPoliciesRequest through the channel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		SetPoliciesResponse ReportingService2010Soap.SetPolicies(SetPoliciesRequest request)
		{
			return Channel.SetPolicies(request);
		}

		/// <summary>
		/// Sends the item path and the policy array to apply to it; the response carries nothing
		/// but the ServerInfoHeader, which is all this overload returns.
		/// </summary>
		public ServerInfoHeader SetPolicies(TrustedUserHeader TrustedUserHeader, string ItemPath, Policy[] Policies)
		{
			SetPoliciesRequest request = new SetPoliciesRequest();
			request.TrustedUserHeader = TrustedUserHeader;
			request.ItemPath = ItemPath;
			request.Policies = Policies;
			// The request-based member is reached through the interface cast, and the response's
			// ServerInfoHeader is read in the same expression.
			return ((ReportingService2010Soap)this).SetPolicies(request).ServerInfoHeader;
		}

		/// <summary>
		/// Starts the channel's asynchronous SetPolicies send; pair it with EndSetPolicies.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		IAsyncResult ReportingService2010Soap.BeginSetPolicies(SetPoliciesRequest request, AsyncCallback callback, object asyncState)
		{
			return Channel.BeginSetPolicies(request, callback, asyncState);
		}

		/// <summary>
		/// Builds the same three-field request as the synchronous SetPolicies before starting the
		/// asynchronous send.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public IAsyncResult BeginSetPolicies(TrustedUserHeader TrustedUserHeader, string ItemPath, Policy[] Policies, AsyncCallback callback, object asyncState)
		{
			SetPoliciesRequest request = new SetPoliciesRequest();
			request.TrustedUserHeader = TrustedUserHeader;
			request.ItemPath = ItemPath;
			request.Policies = Policies;
			return ((ReportingService2010Soap)this).BeginSetPolicies(request, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		SetPoliciesResponse ReportingService2010Soap.EndSetPolicies(IAsyncResult result)
		{
			return Channel.EndSetPolicies(result);
		}

		/// <summary>
		/// Completes a BeginSetPolicies call and returns only the ServerInfoHeader, since the
		/// operation has no other output.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ServerInfoHeader EndSetPolicies(IAsyncResult result)
		{
			return ((ReportingService2010Soap)this).EndSetPolicies(result).ServerInfoHeader;
		}

		/// <summary>
		/// Unpacks the three positional values SetPoliciesAsync packed: header at 0, item path at
		/// 1, policy array at 2.
		/// </summary>
		private IAsyncResult OnBeginSetPolicies(object[] inValues, AsyncCallback callback, object asyncState)
		{
			TrustedUserHeader targetTrustedUserHeader = (TrustedUserHeader)inValues[0];
			string itemPath = (string)inValues[1];
			Policy[] policies = (Policy[])inValues[2];
			return BeginSetPolicies(targetTrustedUserHeader, itemPath, policies, callback, asyncState);
		}

		/// <summary>
		/// With no out values, Results holds a single entry: the ServerInfoHeader at index 0.
		/// </summary>
		private object[] OnEndSetPolicies(IAsyncResult result)
		{
			ServerInfoHeader result2 = EndSetPolicies(result);
			return new object[1]
			{
			result2
			};
		}

		/// <summary>
		/// Republishes InvokeAsync's completion state through SetPoliciesCompleted when it has
		/// subscribers.
		/// </summary>
		private void OnSetPoliciesCompleted(object state)
		{
			if (SetPoliciesCompleted != null)
			{
				ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs invokeAsyncCompletedEventArgs = (ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)state;
				SetPoliciesCompleted(this, new SetPoliciesCompletedEventArgs(invokeAsyncCompletedEventArgs.Results, invokeAsyncCompletedEventArgs.Error, invokeAsyncCompletedEventArgs.Cancelled, invokeAsyncCompletedEventArgs.UserState));
			}
		}

		public void SetPoliciesAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, Policy[] Policies)
		{
			SetPoliciesAsync(TrustedUserHeader, ItemPath, Policies, null);
		}

		/// <summary>
		/// Caches the three SetPolicies delegates on first use and queues the call with the
		/// arguments in the order OnBeginSetPolicies reads them.
		/// </summary>
		public void SetPoliciesAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, Policy[] Policies, object userState)
		{
			if (onBeginSetPoliciesDelegate == null)
				onBeginSetPoliciesDelegate = OnBeginSetPolicies;
			if (onEndSetPoliciesDelegate == null)
				onEndSetPoliciesDelegate = OnEndSetPolicies;
			if (onSetPoliciesCompletedDelegate == null)
				onSetPoliciesCompletedDelegate = OnSetPoliciesCompleted;
			InvokeAsync(onBeginSetPoliciesDelegate, new object[3]
			{
			TrustedUserHeader,
			ItemPath,
			Policies
			}, onEndSetPoliciesDelegate, onSetPoliciesCompletedDelegate, userState);
		}

		/// <summary>
		/// Explicit implementation that sends a GetPoliciesRequest through the channel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetPoliciesResponse ReportingService2010Soap.GetPolicies(GetPoliciesRequest request)
		{
			return Channel.GetPolicies(request);
		}

		/// <summary>
		/// Reads the policies set on one item; the response yields two outputs, the policy array
		/// and an InheritParent flag, besides the returned ServerInfoHeader.
		/// </summary>
		public ServerInfoHeader GetPolicies(TrustedUserHeader TrustedUserHeader, string ItemPath, out Policy[] Policies, out bool InheritParent)
		{
			GetPoliciesRequest request = new GetPoliciesRequest();
			request.TrustedUserHeader = TrustedUserHeader;
			request.ItemPath = ItemPath;
			// The explicit interface member is reached through the cast; both out values are then
			// copied from this single response.
			GetPoliciesResponse getPoliciesResponse = ((ReportingService2010Soap)this).GetPolicies(request);
			Policies = getPoliciesResponse.Policies;
			InheritParent = getPoliciesResponse.InheritParent;
			return getPoliciesResponse.ServerInfoHeader;
		}

		/// <summary>
		/// Starts the channel's asynchronous GetPolicies send; pair it with EndGetPolicies.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		IAsyncResult ReportingService2010Soap.BeginGetPolicies(GetPoliciesRequest request, AsyncCallback callback, object asyncState)
		{
			return Channel.BeginGetPolicies(request, callback, asyncState);
		}

		/// <summary>
		/// Builds a request from only the header and item path, since GetPolicies takes no policy
		/// input.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public IAsyncResult BeginGetPolicies(TrustedUserHeader TrustedUserHeader, string ItemPath, AsyncCallback callback, object asyncState)
		{
			GetPoliciesRequest request = new GetPoliciesRequest();
			request.TrustedUserHeader = TrustedUserHeader;
			request.ItemPath = ItemPath;
			return ((ReportingService2010Soap)this).BeginGetPolicies(request, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetPoliciesResponse ReportingService2010Soap.EndGetPolicies(IAsyncResult result)
		{
			return Channel.EndGetPolicies(result);
		}

		/// <summary>
		/// Completes a BeginGetPolicies call and unpacks both out values in the same order as the
		/// synchronous overload.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ServerInfoHeader EndGetPolicies(IAsyncResult result, out Policy[] Policies, out bool InheritParent)
		{
			GetPoliciesResponse getPoliciesResponse = ((ReportingService2010Soap)this).EndGetPolicies(result);
			Policies = getPoliciesResponse.Policies;
			InheritParent = getPoliciesResponse.InheritParent;
			return getPoliciesResponse.ServerInfoHeader;
		}

		/// <summary>
		/// Header at index 0 and item path at index 1, as packed by GetPoliciesAsync.
		/// </summary>
		private IAsyncResult OnBeginGetPolicies(object[] inValues, AsyncCallback callback, object asyncState)
		{
			TrustedUserHeader targetTrustedUserHeader = (TrustedUserHeader)inValues[0];
			string itemPath = (string)inValues[1];
			return BeginGetPolicies(targetTrustedUserHeader, itemPath, callback, asyncState);
		}

		/// <summary>
		/// Both locals start at default values (null array, false) and are then assigned by
		/// EndGetPolicies through its out parameters.
		/// </summary>
		private object[] OnEndGetPolicies(IAsyncResult result)
		{
			Policy[] Policies = GetDefaultValueForInitialization<Policy[]>();
			bool InheritParent = GetDefaultValueForInitialization<bool>();
			ServerInfoHeader result2 = EndGetPolicies(result, out Policies, out InheritParent);
			// Results order is Policies at 0, InheritParent at 1 and the ServerInfoHeader at 2;
			// the flag is boxed as a bool in this object array.
			return new object[3]
			{
			Policies,
			InheritParent,
			result2
			};
		}

		/// <summary>
		/// Republishes InvokeAsync's completion state through GetPoliciesCompleted when it has
		/// subscribers.
		/// </summary>
		private void OnGetPoliciesCompleted(object state)
		{
			if (GetPoliciesCompleted != null)
			{
				ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs invokeAsyncCompletedEventArgs = (ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)state;
				GetPoliciesCompleted(this, new GetPoliciesCompletedEventArgs(invokeAsyncCompletedEventArgs.Results, invokeAsyncCompletedEventArgs.Error, invokeAsyncCompletedEventArgs.Cancelled, invokeAsyncCompletedEventArgs.UserState));
			}
		}

		public void GetPoliciesAsync(TrustedUserHeader TrustedUserHeader, string ItemPath)
		{
			GetPoliciesAsync(TrustedUserHeader, ItemPath, null);
		}

		/// <summary>
		/// Lazily creates and caches the three GetPolicies delegates, then queues the call with a
		/// two-entry argument array.
		/// </summary>
		public void GetPoliciesAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, object userState)
		{
			if (onBeginGetPoliciesDelegate == null)
				onBeginGetPoliciesDelegate = OnBeginGetPolicies;
			if (onEndGetPoliciesDelegate == null)
				onEndGetPoliciesDelegate = OnEndGetPolicies;
			if (onGetPoliciesCompletedDelegate == null)
				onGetPoliciesCompletedDelegate = OnGetPoliciesCompleted;
			InvokeAsync(onBeginGetPoliciesDelegate, new object[2]
			{
			TrustedUserHeader,
			ItemPath
			}, onEndGetPoliciesDelegate, onGetPoliciesCompletedDelegate, userState);
		}

		/// <summary>
		/// Explicit implementation that sends a GetItemDataSourcePromptsRequest through the
		/// channel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetItemDataSourcePromptsResponse ReportingService2010Soap.GetItemDataSourcePrompts(GetItemDataSourcePromptsRequest request)
		{
			return Channel.GetItemDataSourcePrompts(request);
		}

		/// <summary>
		/// Sends the item path and returns the DataSourcePrompts array from the response as an out
		/// value, next to the ServerInfoHeader.
		/// </summary>
		public ServerInfoHeader GetItemDataSourcePrompts(TrustedUserHeader TrustedUserHeader, string ItemPath, out DataSourcePrompt[] DataSourcePrompts)
		{
			GetItemDataSourcePromptsRequest request = new GetItemDataSourcePromptsRequest();
			request.TrustedUserHeader = TrustedUserHeader;
			request.ItemPath = ItemPath;
			GetItemDataSourcePromptsResponse itemDataSourcePrompts = ((ReportingService2010Soap)this).GetItemDataSourcePrompts(request);
			DataSourcePrompts = itemDataSourcePrompts.DataSourcePrompts;
			return itemDataSourcePrompts.ServerInfoHeader;
		}

		/// <summary>
		/// Starts the channel's asynchronous GetItemDataSourcePrompts send; pair it with
		/// EndGetItemDataSourcePrompts.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		IAsyncResult ReportingService2010Soap.BeginGetItemDataSourcePrompts(GetItemDataSourcePromptsRequest request, AsyncCallback callback, object asyncState)
		{
			return Channel.BeginGetItemDataSourcePrompts(request, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public IAsyncResult BeginGetItemDataSourcePrompts(TrustedUserHeader TrustedUserHeader, string ItemPath, AsyncCallback callback, object asyncState)
		{
			GetItemDataSourcePromptsRequest request = new GetItemDataSourcePromptsRequest();
			request.TrustedUserHeader = TrustedUserHeader;
			request.ItemPath = ItemPath;
			return ((ReportingService2010Soap)this).BeginGetItemDataSourcePrompts(request, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetItemDataSourcePromptsResponse ReportingService2010Soap.EndGetItemDataSourcePrompts(IAsyncResult result)
		{
			return Channel.EndGetItemDataSourcePrompts(result);
		}

		/// <summary>
		/// Completes the asynchronous prompts call and unpacks it like the synchronous overload.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ServerInfoHeader EndGetItemDataSourcePrompts(IAsyncResult result, out DataSourcePrompt[] DataSourcePrompts)
		{
			GetItemDataSourcePromptsResponse itemDataSourcePromptsResponse = ((ReportingService2010Soap)this).EndGetItemDataSourcePrompts(result);
			DataSourcePrompts = itemDataSourcePromptsResponse.DataSourcePrompts;
			return itemDataSourcePromptsResponse.ServerInfoHeader;
		}

		/// <summary>
		/// Header at index 0 and item path at index 1, matching GetItemDataSourcePromptsAsync's
		/// array.
		/// </summary>
		private IAsyncResult OnBeginGetItemDataSourcePrompts(object[] inValues, AsyncCallback callback, object asyncState)
		{
			TrustedUserHeader targetTrustedUserHeader = (TrustedUserHeader)inValues[0];
			string itemPath = (string)inValues[1];
			return BeginGetItemDataSourcePrompts(targetTrustedUserHeader, itemPath, callback, asyncState);
		}

		/// <summary>
		/// Results order is the prompts array at 0 and the ServerInfoHeader at 1.
		/// </summary>
		private object[] OnEndGetItemDataSourcePrompts(IAsyncResult result)
		{
			DataSourcePrompt[] DataSourcePrompts = GetDefaultValueForInitialization<DataSourcePrompt[]>();
			ServerInfoHeader result2 = EndGetItemDataSourcePrompts(result, out DataSourcePrompts);
			return new object[2]
			{
			DataSourcePrompts,
			result2
			};
		}

		/// <summary>
		/// Republishes InvokeAsync's completion state through GetItemDataSourcePromptsCompleted
		/// when it has subscribers.
		/// </summary>
		private void OnGetItemDataSourcePromptsCompleted(object state)
		{
			if (GetItemDataSourcePromptsCompleted != null)
			{
				ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs invokeAsyncCompletedEventArgs = (ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)state;
				GetItemDataSourcePromptsCompleted(this, new GetItemDataSourcePromptsCompletedEventArgs(invokeAsyncCompletedEventArgs.Results, invokeAsyncCompletedEventArgs.Error, invokeAsyncCompletedEventArgs.Cancelled, invokeAsyncCompletedEventArgs.UserState));
			}
		}

		public void GetItemDataSourcePromptsAsync(TrustedUserHeader TrustedUserHeader, string ItemPath)
		{
			GetItemDataSourcePromptsAsync(TrustedUserHeader, ItemPath, null);
		}

		/// <summary>
		/// Caches the prompts delegates on first use and queues the call through InvokeAsync.
		/// </summary>
		public void GetItemDataSourcePromptsAsync(TrustedUserHeader TrustedUserHeader, string ItemPath, object userState)
		{
			if (onBeginGetItemDataSourcePromptsDelegate == null)
				onBeginGetItemDataSourcePromptsDelegate = OnBeginGetItemDataSourcePrompts;
			if (onEndGetItemDataSourcePromptsDelegate == null)
				onEndGetItemDataSourcePromptsDelegate = OnEndGetItemDataSourcePrompts;
			if (onGetItemDataSourcePromptsCompletedDelegate == null)
				onGetItemDataSourcePromptsCompletedDelegate = OnGetItemDataSourcePromptsCompleted;
			InvokeAsync(onBeginGetItemDataSourcePromptsDelegate, new object[2]
			{
			TrustedUserHeader,
			ItemPath
			}, onEndGetItemDataSourcePromptsDelegate, onGetItemDataSourcePromptsCompletedDelegate, userState);
		}

		/// <summary>
		/// Explicit implementation that sends a GenerateModelRequest through the channel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GenerateModelResponse ReportingService2010Soap.GenerateModel(GenerateModelRequest request)
		{
			return Channel.GenerateModel(request);
		}

		/// <summary>
		/// Sends the data source, model name, parent path and property array, and returns the
		/// created catalog item and any warnings as out values next to the ServerInfoHeader.
		/// </summary>
		public ServerInfoHeader GenerateModel(TrustedUserHeader TrustedUserHeader, string DataSource, string Model, string Parent, Property[] Properties, out CatalogItem ItemInfo, out Warning[] Warnings)
		{
			GenerateModelRequest request = new GenerateModelRequest();
			request.TrustedUserHeader = TrustedUserHeader;
			request.DataSource = DataSource;
			request.Model = Model;
			request.Parent = Parent;
			request.Properties = Properties;
			GenerateModelResponse generateModelResponse = ((ReportingService2010Soap)this).GenerateModel(request);
			ItemInfo = generateModelResponse.ItemInfo;
			Warnings = generateModelResponse.Warnings;
			return generateModelResponse.ServerInfoHeader;
		}

		/// <summary>
		/// Starts the channel's asynchronous GenerateModel send; pair it with EndGenerateModel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		IAsyncResult ReportingService2010Soap.BeginGenerateModel(GenerateModelRequest request, AsyncCallback callback, object asyncState)
		{
			return Channel.BeginGenerateModel(request, callback, asyncState);
		}

		/// <summary>
		/// Fills the same five request fields as the synchronous overload before starting the send.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public IAsyncResult BeginGenerateModel(TrustedUserHeader TrustedUserHeader, string DataSource, string Model, string Parent, Property[] Properties, AsyncCallback callback, object asyncState)
		{
			GenerateModelRequest request = new GenerateModelRequest();
			request.TrustedUserHeader = TrustedUserHeader;
			request.DataSource = DataSource;
			request.Model = Model;
			request.Parent = Parent;
			request.Properties = Properties;
			return ((ReportingService2010Soap)this).BeginGenerateModel(request, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GenerateModelResponse ReportingService2010Soap.EndGenerateModel(IAsyncResult result)
		{
			return Channel.EndGenerateModel(result);
		}

		/// <summary>
		/// Completes a BeginGenerateModel call; ItemInfo and Warnings are copied from the response
		/// as they arrive.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ServerInfoHeader EndGenerateModel(IAsyncResult result, out CatalogItem ItemInfo, out Warning[] Warnings)
		{
			GenerateModelResponse generateModelResponse = ((ReportingService2010Soap)this).EndGenerateModel(result);
			ItemInfo = generateModelResponse.ItemInfo;
			Warnings = generateModelResponse.Warnings;
			return generateModelResponse.ServerInfoHeader;
		}

		/// <summary>
		/// Reads five positional values: header 0, data source 1, model 2, parent 3, properties 4.
		/// The three string slots share a type, so a swapped order would not fail the casts; it
		/// would silently send the wrong field.
		/// </summary>
		private IAsyncResult OnBeginGenerateModel(object[] inValues, AsyncCallback callback, object asyncState)
		{
			TrustedUserHeader targetTrustedUserHeader = (TrustedUserHeader)inValues[0];
			string dataSource = (string)inValues[1];
			string model = (string)inValues[2];
			string parent = (string)inValues[3];
			Property[] properties = (Property[])inValues[4];
			return BeginGenerateModel(targetTrustedUserHeader, dataSource, model, parent, properties, callback, asyncState);
		}

		/// <summary>
		/// Results order is ItemInfo at 0, Warnings at 1 and the ServerInfoHeader at 2.
		/// </summary>
		private object[] OnEndGenerateModel(IAsyncResult result)
		{
			CatalogItem ItemInfo = GetDefaultValueForInitialization<CatalogItem>();
			Warning[] Warnings = GetDefaultValueForInitialization<Warning[]>();
			ServerInfoHeader result2 = EndGenerateModel(result, out ItemInfo, out Warnings);
			return new object[3]
			{
			ItemInfo,
			Warnings,
			result2
			};
		}

		/// <summary>
		/// Republishes InvokeAsync's completion state through GenerateModelCompleted when it has
		/// subscribers.
		/// </summary>
		private void OnGenerateModelCompleted(object state)
		{
			if (GenerateModelCompleted != null)
			{
				ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs invokeAsyncCompletedEventArgs = (ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)state;
				GenerateModelCompleted(this, new GenerateModelCompletedEventArgs(invokeAsyncCompletedEventArgs.Results, invokeAsyncCompletedEventArgs.Error, invokeAsyncCompletedEventArgs.Cancelled, invokeAsyncCompletedEventArgs.UserState));
			}
		}

		public void GenerateModelAsync(TrustedUserHeader TrustedUserHeader, string DataSource, string Model, string Parent, Property[] Properties)
		{
			GenerateModelAsync(TrustedUserHeader, DataSource, Model, Parent, Properties, null);
		}

		/// <summary>
		/// Caches the GenerateModel delegates on first use and queues the call with a five-entry
		/// argument array.
		/// </summary>
		public void GenerateModelAsync(TrustedUserHeader TrustedUserHeader, string DataSource, string Model, string Parent, Property[] Properties, object userState)
		{
			if (onBeginGenerateModelDelegate == null)
				onBeginGenerateModelDelegate = OnBeginGenerateModel;
			if (onEndGenerateModelDelegate == null)
				onEndGenerateModelDelegate = OnEndGenerateModel;
			if (onGenerateModelCompletedDelegate == null)
				onGenerateModelCompletedDelegate = OnGenerateModelCompleted;
			// Order here must match OnBeginGenerateModel's indices, for example (header, "ds",
			// "m", "/p", props) puts "m" at index 2 as the model.
			InvokeAsync(onBeginGenerateModelDelegate, new object[5]
			{
			TrustedUserHeader,
			DataSource,
			Model,
			Parent,
			Properties
			}, onEndGenerateModelDelegate, onGenerateModelCompletedDelegate, userState);
		}

		/// <summary>
		/// Explicit implementation that sends a GetModelItemPermissionsRequest through the channel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetModelItemPermissionsResponse ReportingService2010Soap.GetModelItemPermissions(GetModelItemPermissionsRequest request)
		{
			return Channel.GetModelItemPermissions(request);
		}

		/// <summary>
		/// Asks for the permissions on one model item, identified by model and item ID, and returns
		/// them as a string array next to the ServerInfoHeader.
		/// </summary>
		public ServerInfoHeader GetModelItemPermissions(TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, out string[] Permissions)
		{
			GetModelItemPermissionsRequest request = new GetModelItemPermissionsRequest();
			request.TrustedUserHeader = TrustedUserHeader;
			request.Model = Model;
			request.ModelItemID = ModelItemID;
			GetModelItemPermissionsResponse modelItemPermissions = ((ReportingService2010Soap)this).GetModelItemPermissions(request);
			Permissions = modelItemPermissions.Permissions;
			return modelItemPermissions.ServerInfoHeader;
		}

		/// <summary>
		/// Starts the channel's asynchronous GetModelItemPermissions send; pair it with
		/// EndGetModelItemPermissions.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		IAsyncResult ReportingService2010Soap.BeginGetModelItemPermissions(GetModelItemPermissionsRequest request, AsyncCallback callback, object asyncState)
		{
			return Channel.BeginGetModelItemPermissions(request, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public IAsyncResult BeginGetModelItemPermissions(TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, AsyncCallback callback, object asyncState)
		{
			GetModelItemPermissionsRequest request = new GetModelItemPermissionsRequest();
			request.TrustedUserHeader = TrustedUserHeader;
			request.Model = Model;
			request.ModelItemID = ModelItemID;
			return ((ReportingService2010Soap)this).BeginGetModelItemPermissions(request, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetModelItemPermissionsResponse ReportingService2010Soap.EndGetModelItemPermissions(IAsyncResult result)
		{
			return Channel.EndGetModelItemPermissions(result);
		}

		/// <summary>
		/// Completes the asynchronous permissions call and copies Permissions from the response.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ServerInfoHeader EndGetModelItemPermissions(IAsyncResult result, out string[] Permissions)
		{
			GetModelItemPermissionsResponse getModelItemPermissionsResponse = ((ReportingService2010Soap)this).EndGetModelItemPermissions(result);
			Permissions = getModelItemPermissionsResponse.Permissions;
			return getModelItemPermissionsResponse.ServerInfoHeader;
		}

		/// <summary>
		/// Header at 0, model at 1, model item ID at 2. The two strings can be swapped without a
		/// cast error, so the packing order in GetModelItemPermissionsAsync must stay aligned.
		/// </summary>
		private IAsyncResult OnBeginGetModelItemPermissions(object[] inValues, AsyncCallback callback, object asyncState)
		{
			TrustedUserHeader targetTrustedUserHeader = (TrustedUserHeader)inValues[0];
			string model = (string)inValues[1];
			string modelItemID = (string)inValues[2];
			return BeginGetModelItemPermissions(targetTrustedUserHeader, model, modelItemID, callback, asyncState);
		}

		/// <summary>
		/// Results order is the permissions array at 0 and the ServerInfoHeader at 1.
		/// </summary>
		private object[] OnEndGetModelItemPermissions(IAsyncResult result)
		{
			string[] Permissions = GetDefaultValueForInitialization<string[]>();
			ServerInfoHeader result2 = EndGetModelItemPermissions(result, out Permissions);
			return new object[2]
			{
			Permissions,
			result2
			};
		}

		/// <summary>
		/// Republishes InvokeAsync's completion state through GetModelItemPermissionsCompleted when
		/// it has subscribers.
		/// </summary>
		private void OnGetModelItemPermissionsCompleted(object state)
		{
			if (GetModelItemPermissionsCompleted != null)
			{
				ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs invokeAsyncCompletedEventArgs = (ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)state;
				GetModelItemPermissionsCompleted(this, new GetModelItemPermissionsCompletedEventArgs(invokeAsyncCompletedEventArgs.Results, invokeAsyncCompletedEventArgs.Error, invokeAsyncCompletedEventArgs.Cancelled, invokeAsyncCompletedEventArgs.UserState));
			}
		}

		public void GetModelItemPermissionsAsync(TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID)
		{
			GetModelItemPermissionsAsync(TrustedUserHeader, Model, ModelItemID, null);
		}

		/// <summary>
		/// Caches the permissions delegates on first use and queues the call with a three-entry
		/// argument array.
		/// </summary>
		public void GetModelItemPermissionsAsync(TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, object userState)
		{
			if (onBeginGetModelItemPermissionsDelegate == null)
				onBeginGetModelItemPermissionsDelegate = OnBeginGetModelItemPermissions;
			if (onEndGetModelItemPermissionsDelegate == null)
				onEndGetModelItemPermissionsDelegate = OnEndGetModelItemPermissions;
			if (onGetModelItemPermissionsCompletedDelegate == null)
				onGetModelItemPermissionsCompletedDelegate = OnGetModelItemPermissionsCompleted;
			InvokeAsync(onBeginGetModelItemPermissionsDelegate, new object[3]
			{
			TrustedUserHeader,
			Model,
			ModelItemID
			}, onEndGetModelItemPermissionsDelegate, onGetModelItemPermissionsCompletedDelegate, userState);
		}

		/// <summary>
		/// Explicit implementation that sends a SetModelItemPoliciesRequest through the channel.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		SetModelItemPoliciesResponse ReportingService2010Soap.SetModelItemPolicies(SetModelItemPoliciesRequest request)
		{
			return Channel.SetModelItemPolicies(request);
		}

		/// <summary>
		/// Applies a policy array to one model item; like SetPolicies, only the ServerInfoHeader
		/// comes back.
		/// </summary>
		public ServerInfoHeader SetModelItemPolicies(TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, Policy[] Policies)
		{
			SetModelItemPoliciesRequest request = new SetModelItemPoliciesRequest();
			request.TrustedUserHeader = TrustedUserHeader;
			request.Model = Model;
			request.ModelItemID = ModelItemID;
			request.Policies = Policies;
			return ((ReportingService2010Soap)this).SetModelItemPolicies(request).ServerInfoHeader;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		IAsyncResult ReportingService2010Soap.BeginSetModelItemPolicies(SetModelItemPoliciesRequest request, AsyncCallback callback, object asyncState)
		{
			return Channel.BeginSetModelItemPolicies(request, callback, asyncState);
		}

		/// <summary>
		/// Builds the four-field request (header, model, item ID, policies) and starts the
		/// asynchronous send.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public IAsyncResult BeginSetModelItemPolicies(TrustedUserHeader TrustedUserHeader, string Model, string ModelItemID, Policy[] Policies, AsyncCallback callback, object asyncState)
		{
			SetModelItemPoliciesRequest request = new SetModelItemPoliciesRequest();
			request.TrustedUserHeader = TrustedUserHeader;
			request.Model = Model;
			request.ModelItemID = ModelItemID;
			request.Policies = Policies;
			return ((ReportingService2010Soap)this).BeginSetModelItemPolicies(request, callback, asyncState);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		SetModelItemPoliciesResponse ReportingService2010Soap.EndSetModelItemPolicies(IAsyncResult result)
		{
			return Channel.EndSetModelItemPolicies(result);
		}

		/// <summary>
		/// Completes a BeginSetModelItemPolicies call and returns only the ServerInfoHeader.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ServerInfoHeader EndSetModelItemPolicies(IAsyncResult result)
		{
			return ((ReportingService2010Soap)this).EndSetModelItemPolicies(result).ServerInfoHeader;
		}

		/// <summary>
		/// Unpacks header 0, model 1, model item ID 2 and policies 3, then starts the call through
		/// the public Begin overload.
		/// </summary>
		private IAsyncResult OnBeginSetModelItemPolicies(object[] inValues, AsyncCallback callback, object asyncState)
		{
			TrustedUserHeader targetTrustedUserHeader = (TrustedUserHeader)inValues[0];
			string model = (string)inValues[1];
			string modelItemID = (string)inValues[2];
			Policy[] policies = (Policy[])inValues[3];
			return BeginSetModelItemPolicies(targetTrustedUserHeader, model, modelItemID, policies, callback, asyncState);
		}
	}
}
