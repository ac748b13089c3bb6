/*
 * Wraps the reporting-service SOAP operations that read, write, test and disable data sources and
 * that read or set the data sources bound to an item, offering each in up to three calling styles
 * over one channel. Explicit interface members take whole request and response message objects and
 * forward them to base.Channel. Public overloads build a request from loose parameters, call the
 * interface member through a cast, and split the response into a returned ServerInfoHeader plus
 * any out parameters. The event-based *Async methods go through ClientBase.InvokeAsync, which
 * calls an OnBegin method with a positional object array, then an OnEnd method that repacks
 * results into an array, then an On...Completed callback that raises the matching event. Beyond
 * the channel held by ClientBase, the only state this code touches is the three cached delegate
 * fields per asynchronous operation.
 */
namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    using System.ServiceModel;
    using System.CodeDom.Compiler;

    public partial class ReportingService2010SoapClient : System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>, SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap {
        /// <summary>
        /// Starts DisableDataSource in the Begin/End style: the header and path go into a new
        /// DisableDataSourceRequest, and the IAsyncResult returned here must later be passed to
        /// EndDisableDataSource on this same client to finish the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDisableDataSource(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataSource, System.AsyncCallback callback, object asyncState) {
            // A fresh request object is built for every call, so nothing from one call carries
            // into the next.
            SYNEMEX.SSRS.Domain.ReportingService2010.DisableDataSourceRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.DisableDataSourceRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataSource = DataSource;
            // Calling through the contract interface selects the member that takes a whole request
            // message; callback and asyncState pass through untouched and come back on the
            // IAsyncResult.
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginDisableDataSource(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit implementation, reachable only through the interface; it finishes the channel
        /// call and returns the full response message, and any fault from the server is raised here
        /// rather than at Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.DisableDataSourceResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndDisableDataSource(System.IAsyncResult result) {
            return base.Channel.EndDisableDataSource(result);
        }
        
        /// <summary>
        /// Public End counterpart: finishes the call and keeps only the response's
        /// ServerInfoHeader, the one value this overload hands back.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndDisableDataSource(System.IAsyncResult result) {
            // The cast matters because this public method has the same parameter list as the
            // interface member; calling this.EndDisableDataSource(result) directly would bind back
            // to this method and recurse without end.
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndDisableDataSource(result).ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin step used by InvokeAsync: unpacks the object array built in DisableDataSourceAsync
        /// by position, index 0 the header and index 1 the data source path, and starts the call
        /// through the public Begin overload.
        /// </summary>
        private System.IAsyncResult OnBeginDisableDataSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            // These casts depend on the packing order in DisableDataSourceAsync; swapping the two
            // elements would throw InvalidCastException here.
            string DataSource = ((string)(inValues[1]));
            return this.BeginDisableDataSource(TrustedUserHeader, DataSource, callback, asyncState);
        }
        
        /// <summary>
        /// End step used by InvokeAsync: finishes the call and wraps the ServerInfoHeader in a
        /// one-element array, so the completed event sees it at Results[0].
        /// </summary>
        private object[] OnEndDisableDataSource(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndDisableDataSource(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts when the operation finishes, on
        /// the synchronization context captured when DisableDataSourceAsync was called; state is
        /// the InvokeAsyncCompletedEventArgs that ClientBase built.
        /// </summary>
        private void OnDisableDataSourceCompleted(object state) {
            // With no subscriber nothing is raised, so the outcome, including any Error, is
            // dropped and never reaches the caller.
            if ((this.DisableDataSourceCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState pass straight through; Error carries an
                // exception thrown by the Begin or End step, since InvokeAsync catches it and
                // reports it here instead of throwing to the caller.
                this.DisableDataSourceCompleted(this, new SYNEMEX.SSRS.Domain.ReportingService2010.DisableDataSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with a null userState, which leaves handlers unable to tell
        /// overlapping calls apart by UserState.
        /// </summary>
        public void DisableDataSourceAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataSource) {
            this.DisableDataSourceAsync(TrustedUserHeader, DataSource, null);
        }
        
        /// <summary>
        /// Event-based entry point: returns at once, and the outcome arrives only through
        /// DisableDataSourceCompleted; userState comes back as e.UserState so one handler can match
        /// replies to calls.
        /// </summary>
        public void DisableDataSourceAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataSource, object userState) {
            // Each of the three delegates is built on first use and kept in a field, so later
            // calls reuse the same instances; they hold no per-call data because each call's
            // inputs travel in the object array.
            if ((this.onBeginDisableDataSourceDelegate == null)) {
                this.onBeginDisableDataSourceDelegate = new BeginOperationDelegate(this.OnBeginDisableDataSource);
            }
            if ((this.onEndDisableDataSourceDelegate == null)) {
                this.onEndDisableDataSourceDelegate = new EndOperationDelegate(this.OnEndDisableDataSource);
            }
            if ((this.onDisableDataSourceCompletedDelegate == null)) {
                this.onDisableDataSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDisableDataSourceCompleted);
            }
            // InvokeAsync drives the sequence: OnBeginDisableDataSource with this array,
            // OnEndDisableDataSource when the channel completes, then OnDisableDataSourceCompleted
            // posted with the results.
            base.InvokeAsync(this.onBeginDisableDataSourceDelegate, new object[] {
                        TrustedUserHeader,
                        DataSource}, this.onEndDisableDataSourceDelegate, this.onDisableDataSourceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous message-level member: blocks on the channel until the response message
        /// arrives or a fault is thrown.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.SetDataSourceContentsResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.SetDataSourceContents(SYNEMEX.SSRS.Domain.ReportingService2010.SetDataSourceContentsRequest request) {
            return base.Channel.SetDataSourceContents(request);
        }
        
        /// <summary>
        /// Sends Definition for the data source at DataSource and blocks until the server replies,
        /// returning only the reply's ServerInfoHeader; a fault thrown by the channel propagates to
        /// the caller unchanged.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader SetDataSourceContents(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataSource, SYNEMEX.SSRS.Domain.ReportingService2010.DataSourceDefinition Definition) {
            // The three inputs are copied into the request one field at a time; none of them is
            // checked for null before being sent.
            SYNEMEX.SSRS.Domain.ReportingService2010.SetDataSourceContentsRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.SetDataSourceContentsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataSource = DataSource;
            inValue.Definition = Definition;
            // The interface cast reaches the message-level member above, which hands the request
            // to base.Channel and returns the response read here.
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).SetDataSourceContents(inValue).ServerInfoHeader;
        }

        /// <summary>
        /// Message-level Begin: starts the channel call without blocking, and callback runs once
        /// the reply or a fault arrives.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginSetDataSourceContents(SYNEMEX.SSRS.Domain.ReportingService2010.SetDataSourceContentsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetDataSourceContents(request, callback, asyncState);
        }

        /// <summary>
        /// Loose-parameter Begin: packs header, path and definition into a request and starts the
        /// call; finish it with EndSetDataSourceContents and the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetDataSourceContents(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataSource, SYNEMEX.SSRS.Domain.ReportingService2010.DataSourceDefinition Definition, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetDataSourceContentsRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.SetDataSourceContentsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataSource = DataSource;
            inValue.Definition = Definition;
            // No public overload takes a request message, so without this cast the call would not
            // compile; through the interface it reaches the message-level Begin.
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginSetDataSourceContents(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the whole response message for the call started by the matching Begin member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.SetDataSourceContentsResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndSetDataSourceContents(System.IAsyncResult result) {
            return base.Channel.EndSetDataSourceContents(result);
        }

        /// <summary>
        /// Finishes the call and returns only the response's ServerInfoHeader.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndSetDataSourceContents(System.IAsyncResult result) {
            // As with EndDisableDataSource, the cast is what keeps this call from binding to the
            // public method and calling itself.
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndSetDataSourceContents(result).ServerInfoHeader;
        }

        /// <summary>
        /// Reads three positional values that match the array in SetDataSourceContentsAsync: [0]
        /// header, [1] data source path, [2] Definition. For example {header, "/Data/Sales", def}
        /// starts a call that writes def for "/Data/Sales".
        /// </summary>
        private System.IAsyncResult OnBeginSetDataSourceContents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string DataSource = ((string)(inValues[1]));
            SYNEMEX.SSRS.Domain.ReportingService2010.DataSourceDefinition Definition = ((SYNEMEX.SSRS.Domain.ReportingService2010.DataSourceDefinition)(inValues[2]));
            return this.BeginSetDataSourceContents(TrustedUserHeader, DataSource, Definition, callback, asyncState);
        }
        
        /// <summary>
        /// One-element result array, so the completed event's Results[0] is the ServerInfoHeader.
        /// </summary>
        private object[] OnEndSetDataSourceContents(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndSetDataSourceContents(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// state should be the InvokeAsyncCompletedEventArgs produced by InvokeAsync; any other
        /// object would throw InvalidCastException at the cast.
        /// </summary>
        private void OnSetDataSourceContentsCompleted(object state) {
            if ((this.SetDataSourceContentsCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                // A new SetDataSourceContentsCompletedEventArgs is built for each completion from
                // the four values ClientBase gathered.
                this.SetDataSourceContentsCompleted(this, new SYNEMEX.SSRS.Domain.ReportingService2010.SetDataSourceContentsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the four-argument overload with a null userState.
        /// </summary>
        public void SetDataSourceContentsAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataSource, SYNEMEX.SSRS.Domain.ReportingService2010.DataSourceDefinition Definition) {
            this.SetDataSourceContentsAsync(TrustedUserHeader, DataSource, Definition, null);
        }
        
        /// <summary>
        /// Starts SetDataSourceContents without blocking; success or failure is reported only
        /// through SetDataSourceContentsCompleted.
        /// </summary>
        public void SetDataSourceContentsAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataSource, SYNEMEX.SSRS.Domain.ReportingService2010.DataSourceDefinition Definition, object userState) {
            if ((this.onBeginSetDataSourceContentsDelegate == null)) {
                this.onBeginSetDataSourceContentsDelegate = new BeginOperationDelegate(this.OnBeginSetDataSourceContents);
            }
            if ((this.onEndSetDataSourceContentsDelegate == null)) {
                this.onEndSetDataSourceContentsDelegate = new EndOperationDelegate(this.OnEndSetDataSourceContents);
            }
            if ((this.onSetDataSourceContentsCompletedDelegate == null)) {
                this.onSetDataSourceContentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetDataSourceContentsCompleted);
            }
            // Definition is packed as the third element, which OnBeginSetDataSourceContents reads
            // back from index 2.
            base.InvokeAsync(this.onBeginSetDataSourceContentsDelegate, new object[] {
                        TrustedUserHeader,
                        DataSource,
                        Definition}, this.onEndSetDataSourceContentsDelegate, this.onSetDataSourceContentsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous message-level GetDataSourceContents; the request goes to the channel as
        /// given.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.GetDataSourceContentsResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.GetDataSourceContents(SYNEMEX.SSRS.Domain.ReportingService2010.GetDataSourceContentsRequest request) {
            return base.Channel.GetDataSourceContents(request);
        }
        
        /// <summary>
        /// Reads a data source's definition: returns the ServerInfoHeader and hands the definition
        /// back through the Definition out parameter, which the caller sees only when the call
        /// returns normally.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader GetDataSourceContents(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataSource, out SYNEMEX.SSRS.Domain.ReportingService2010.DataSourceDefinition Definition) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetDataSourceContentsRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.GetDataSourceContentsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataSource = DataSource;
            // The whole response is kept in retVal so that its two fields can be split between the
            // out parameter and the return value.
            SYNEMEX.SSRS.Domain.ReportingService2010.GetDataSourceContentsResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).GetDataSourceContents(inValue);
            // Definition takes whatever the response holds, null included; no default is
            // substituted.
            Definition = retVal.Definition;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Message-level Begin for GetDataSourceContents; the definition is only available after
        /// the matching End call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginGetDataSourceContents(SYNEMEX.SSRS.Domain.ReportingService2010.GetDataSourceContentsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDataSourceContents(request, callback, asyncState);
        }

        /// <summary>
        /// Only header and path are sent; the definition comes back through the out parameter of
        /// EndGetDataSourceContents.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataSourceContents(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataSource, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetDataSourceContentsRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.GetDataSourceContentsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataSource = DataSource;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginGetDataSourceContents(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the complete response, from which the public End overload extracts two values.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.GetDataSourceContentsResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndGetDataSourceContents(System.IAsyncResult result) {
            return base.Channel.EndGetDataSourceContents(result);
        }

        /// <summary>
        /// Finishes a call started by BeginGetDataSourceContents: Definition is filled from the
        /// response and the ServerInfoHeader is returned, the same split as the synchronous
        /// overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndGetDataSourceContents(System.IAsyncResult result, out SYNEMEX.SSRS.Domain.ReportingService2010.DataSourceDefinition Definition) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetDataSourceContentsResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndGetDataSourceContents(result);
            Definition = retVal.Definition;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Two inputs only, [0] header and [1] path, as GetDataSourceContentsAsync packs them.
        /// </summary>
        private System.IAsyncResult OnBeginGetDataSourceContents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string DataSource = ((string)(inValues[1]));
            return this.BeginGetDataSourceContents(TrustedUserHeader, DataSource, callback, asyncState);
        }
        
        /// <summary>
        /// Result array order is [Definition, ServerInfoHeader]: a reply holding definition d and
        /// header h yields {d, h}, so e.Results[0] is d and e.Results[1] is h; reordering changes
        /// what the completed event args receive.
        /// </summary>
        private object[] OnEndGetDataSourceContents(System.IAsyncResult result) {
            // GetDefaultValueForInitialization gives default(T), here null; the out argument on
            // the next line overwrites it, so it only gives the local a value first.
            SYNEMEX.SSRS.Domain.ReportingService2010.DataSourceDefinition Definition = this.GetDefaultValueForInitialization<SYNEMEX.SSRS.Domain.ReportingService2010.DataSourceDefinition>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndGetDataSourceContents(result, out Definition);
            return new object[] {
                    Definition,
                    retVal};
        }
        
        /// <summary>
        /// Wraps the two-element array from OnEndGetDataSourceContents in
        /// GetDataSourceContentsCompletedEventArgs as its Results.
        /// </summary>
        private void OnGetDataSourceContentsCompleted(object state) {
            if ((this.GetDataSourceContentsCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDataSourceContentsCompleted(this, new SYNEMEX.SSRS.Domain.ReportingService2010.GetDataSourceContentsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload of GetDataSourceContentsAsync.
        /// </summary>
        public void GetDataSourceContentsAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataSource) {
            this.GetDataSourceContentsAsync(TrustedUserHeader, DataSource, null);
        }
        
        /// <summary>
        /// Event-based read of a data source definition; handlers get the definition through the
        /// event args instead of a return value.
        /// </summary>
        public void GetDataSourceContentsAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string DataSource, object userState) {
            if ((this.onBeginGetDataSourceContentsDelegate == null)) {
                this.onBeginGetDataSourceContentsDelegate = new BeginOperationDelegate(this.OnBeginGetDataSourceContents);
            }
            if ((this.onEndGetDataSourceContentsDelegate == null)) {
                this.onEndGetDataSourceContentsDelegate = new EndOperationDelegate(this.OnEndGetDataSourceContents);
            }
            if ((this.onGetDataSourceContentsCompletedDelegate == null)) {
                this.onGetDataSourceContentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataSourceContentsCompleted);
            }
            // Only the inputs are packed; the outputs are produced later by the End step, not by
            // slots in this array.
            base.InvokeAsync(this.onBeginGetDataSourceContentsDelegate, new object[] {
                        TrustedUserHeader,
                        DataSource}, this.onEndGetDataSourceContentsDelegate, this.onGetDataSourceContentsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Message-level member for ListDatabaseCredentialRetrievalOptions, whose request carries
        /// only the trusted user header.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.ListDatabaseCredentialRetrievalOptionsResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.ListDatabaseCredentialRetrievalOptions(SYNEMEX.SSRS.Domain.ReportingService2010.ListDatabaseCredentialRetrievalOptionsRequest request) {
            return base.Channel.ListDatabaseCredentialRetrievalOptions(request);
        }
        
        /// <summary>
        /// Takes no path: sends only the header, returns the ServerInfoHeader, and passes the
        /// server's string array to the out parameter as the response holds it, so it may be null
        /// or empty.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ListDatabaseCredentialRetrievalOptions(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, out string[] ListDatabaseCredentialRetrievalOptionsResult) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListDatabaseCredentialRetrievalOptionsRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.ListDatabaseCredentialRetrievalOptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            SYNEMEX.SSRS.Domain.ReportingService2010.ListDatabaseCredentialRetrievalOptionsResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).ListDatabaseCredentialRetrievalOptions(inValue);
            ListDatabaseCredentialRetrievalOptionsResult = retVal.ListDatabaseCredentialRetrievalOptionsResult;
            return retVal.ServerInfoHeader;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginListDatabaseCredentialRetrievalOptions(SYNEMEX.SSRS.Domain.ReportingService2010.ListDatabaseCredentialRetrievalOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListDatabaseCredentialRetrievalOptions(request, callback, asyncState);
        }

        /// <summary>
        /// Begin overload with a one-field request; the string array is retrieved later through
        /// EndListDatabaseCredentialRetrievalOptions.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListDatabaseCredentialRetrievalOptions(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListDatabaseCredentialRetrievalOptionsRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.ListDatabaseCredentialRetrievalOptionsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginListDatabaseCredentialRetrievalOptions(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.ListDatabaseCredentialRetrievalOptionsResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndListDatabaseCredentialRetrievalOptions(System.IAsyncResult result) {
            return base.Channel.EndListDatabaseCredentialRetrievalOptions(result);
        }

        /// <summary>
        /// Copies the string array to the out parameter and returns the header; result must be the
        /// IAsyncResult from the matching Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndListDatabaseCredentialRetrievalOptions(System.IAsyncResult result, out string[] ListDatabaseCredentialRetrievalOptionsResult) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListDatabaseCredentialRetrievalOptionsResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndListDatabaseCredentialRetrievalOptions(result);
            ListDatabaseCredentialRetrievalOptionsResult = retVal.ListDatabaseCredentialRetrievalOptionsResult;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// The input array has one element, so only index 0 is read.
        /// </summary>
        private System.IAsyncResult OnBeginListDatabaseCredentialRetrievalOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            return this.BeginListDatabaseCredentialRetrievalOptions(TrustedUserHeader, callback, asyncState);
        }
        
        /// <summary>
        /// Result order is [string array, ServerInfoHeader], data first and header last as in the
        /// other read operations; a reply with two option names yields {names, header}, whose first
        /// element is itself a two-element array.
        /// </summary>
        private object[] OnEndListDatabaseCredentialRetrievalOptions(System.IAsyncResult result) {
            // default(string[]) is null and is replaced by the out argument below.
            string[] ListDatabaseCredentialRetrievalOptionsResult = this.GetDefaultValueForInitialization<string[]>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndListDatabaseCredentialRetrievalOptions(result, out ListDatabaseCredentialRetrievalOptionsResult);
            return new object[] {
                    ListDatabaseCredentialRetrievalOptionsResult,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListDatabaseCredentialRetrievalOptionsCompleted only when a handler is attached;
        /// otherwise the posted results are discarded.
        /// </summary>
        private void OnListDatabaseCredentialRetrievalOptionsCompleted(object state) {
            if ((this.ListDatabaseCredentialRetrievalOptionsCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListDatabaseCredentialRetrievalOptionsCompleted(this, new SYNEMEX.SSRS.Domain.ReportingService2010.ListDatabaseCredentialRetrievalOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListDatabaseCredentialRetrievalOptionsAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader) {
            this.ListDatabaseCredentialRetrievalOptionsAsync(TrustedUserHeader, null);
        }
        
        /// <summary>
        /// The packed array holds just the header; this is the one Async operation here that takes
        /// no path.
        /// </summary>
        public void ListDatabaseCredentialRetrievalOptionsAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginListDatabaseCredentialRetrievalOptionsDelegate == null)) {
                this.onBeginListDatabaseCredentialRetrievalOptionsDelegate = new BeginOperationDelegate(this.OnBeginListDatabaseCredentialRetrievalOptions);
            }
            if ((this.onEndListDatabaseCredentialRetrievalOptionsDelegate == null)) {
                this.onEndListDatabaseCredentialRetrievalOptionsDelegate = new EndOperationDelegate(this.OnEndListDatabaseCredentialRetrievalOptions);
            }
            if ((this.onListDatabaseCredentialRetrievalOptionsCompletedDelegate == null)) {
                this.onListDatabaseCredentialRetrievalOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListDatabaseCredentialRetrievalOptionsCompleted);
            }
            // Hands the begin, end and completion delegates plus userState to ClientBase, which
            // tracks the pending call and posts completion back.
            base.InvokeAsync(this.onBeginListDatabaseCredentialRetrievalOptionsDelegate, new object[] {
                        TrustedUserHeader}, this.onEndListDatabaseCredentialRetrievalOptionsDelegate, this.onListDatabaseCredentialRetrievalOptionsCompletedDelegate, userState);
        }

        /// <summary>
        /// Synchronous message-level SetItemDataSources, forwarding the request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.SetItemDataSourcesResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.SetItemDataSources(SYNEMEX.SSRS.Domain.ReportingService2010.SetItemDataSourcesRequest request) {
            return base.Channel.SetItemDataSources(request);
        }
        
        /// <summary>
        /// Sends the DataSource array for the item at ItemPath and returns the ServerInfoHeader;
        /// neither the path nor the array is checked here, so null or empty values go into the
        /// request as given.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader SetItemDataSources(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, SYNEMEX.SSRS.Domain.ReportingService2010.DataSource[] DataSources) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetItemDataSourcesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.SetItemDataSourcesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.DataSources = DataSources;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).SetItemDataSources(inValue).ServerInfoHeader;
        }

        /// <summary>
        /// Starts the message-level SetItemDataSources call without blocking.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginSetItemDataSources(SYNEMEX.SSRS.Domain.ReportingService2010.SetItemDataSourcesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetItemDataSources(request, callback, asyncState);
        }

        /// <summary>
        /// Begin overload with the same three inputs as the synchronous one; the only result, a
        /// ServerInfoHeader, comes from EndSetItemDataSources.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetItemDataSources(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, SYNEMEX.SSRS.Domain.ReportingService2010.DataSource[] DataSources, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetItemDataSourcesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.SetItemDataSourcesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.DataSources = DataSources;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginSetItemDataSources(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the whole SetItemDataSourcesResponse for the call that the matching Begin
        /// started.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.SetItemDataSourcesResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndSetItemDataSources(System.IAsyncResult result) {
            return base.Channel.EndSetItemDataSources(result);
        }

        /// <summary>
        /// Finishes the call and returns the ServerInfoHeader taken from the full response the
        /// interface member returns.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndSetItemDataSources(System.IAsyncResult result) {
            // The cast avoids binding to this same-signature public method.
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndSetItemDataSources(result).ServerInfoHeader;
        }

        /// <summary>
        /// Unpacks [0] header, [1] ItemPath and [2] the DataSource array; any other order from
        /// SetItemDataSourcesAsync would fail these casts.
        /// </summary>
        private System.IAsyncResult OnBeginSetItemDataSources(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            SYNEMEX.SSRS.Domain.ReportingService2010.DataSource[] DataSources = ((SYNEMEX.SSRS.Domain.ReportingService2010.DataSource[])(inValues[2]));
            return this.BeginSetItemDataSources(TrustedUserHeader, ItemPath, DataSources, callback, asyncState);
        }
        
        /// <summary>
        /// The result array holds only the header, so Results has length 1.
        /// </summary>
        private object[] OnEndSetItemDataSources(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndSetItemDataSources(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetItemDataSourcesCompleted with the posted outcome when a handler is attached.
        /// </summary>
        private void OnSetItemDataSourcesCompleted(object state) {
            if ((this.SetItemDataSourcesCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetItemDataSourcesCompleted(this, new SYNEMEX.SSRS.Domain.ReportingService2010.SetItemDataSourcesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload of SetItemDataSourcesAsync.
        /// </summary>
        public void SetItemDataSourcesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, SYNEMEX.SSRS.Domain.ReportingService2010.DataSource[] DataSources) {
            this.SetItemDataSourcesAsync(TrustedUserHeader, ItemPath, DataSources, null);
        }
        
        /// <summary>
        /// Event-based SetItemDataSources; inputs are packed in the order OnBeginSetItemDataSources
        /// unpacks them.
        /// </summary>
        public void SetItemDataSourcesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, SYNEMEX.SSRS.Domain.ReportingService2010.DataSource[] DataSources, object userState) {
            if ((this.onBeginSetItemDataSourcesDelegate == null)) {
                this.onBeginSetItemDataSourcesDelegate = new BeginOperationDelegate(this.OnBeginSetItemDataSources);
            }
            if ((this.onEndSetItemDataSourcesDelegate == null)) {
                this.onEndSetItemDataSourcesDelegate = new EndOperationDelegate(this.OnEndSetItemDataSources);
            }
            if ((this.onSetItemDataSourcesCompletedDelegate == null)) {
                this.onSetItemDataSourcesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetItemDataSourcesCompleted);
            }
            // ItemPath sits at index 1 and the DataSource array at index 2 of the packed inputs.
            base.InvokeAsync(this.onBeginSetItemDataSourcesDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath,
                        DataSources}, this.onEndSetItemDataSourcesDelegate, this.onSetItemDataSourcesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous message-level GetItemDataSources.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.GetItemDataSourcesResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.GetItemDataSources(SYNEMEX.SSRS.Domain.ReportingService2010.GetItemDataSourcesRequest request) {
            return base.Channel.GetItemDataSources(request);
        }
        
        /// <summary>
        /// Counterpart of SetItemDataSources: sends header and ItemPath, returns the
        /// ServerInfoHeader and fills DataSources from the response, null included.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader GetItemDataSources(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, out SYNEMEX.SSRS.Domain.ReportingService2010.DataSource[] DataSources) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetItemDataSourcesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.GetItemDataSourcesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            SYNEMEX.SSRS.Domain.ReportingService2010.GetItemDataSourcesResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).GetItemDataSources(inValue);
            DataSources = retVal.DataSources;
            return retVal.ServerInfoHeader;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginGetItemDataSources(SYNEMEX.SSRS.Domain.ReportingService2010.GetItemDataSourcesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetItemDataSources(request, callback, asyncState);
        }

        /// <summary>
        /// Begin for GetItemDataSources; no DataSources are sent, they come back through the End
        /// overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItemDataSources(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetItemDataSourcesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.GetItemDataSourcesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginGetItemDataSources(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the full response for the matching Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.GetItemDataSourcesResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndGetItemDataSources(System.IAsyncResult result) {
            return base.Channel.EndGetItemDataSources(result);
        }

        /// <summary>
        /// Extracts DataSources and the ServerInfoHeader from the response, the same split as the
        /// synchronous overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndGetItemDataSources(System.IAsyncResult result, out SYNEMEX.SSRS.Domain.ReportingService2010.DataSource[] DataSources) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetItemDataSourcesResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndGetItemDataSources(result);
            DataSources = retVal.DataSources;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Unpacks [0] header and [1] item path.
        /// </summary>
        private System.IAsyncResult OnBeginGetItemDataSources(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader = ((SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader)(inValues[0]));
            string ItemPath = ((string)(inValues[1]));
            return this.BeginGetItemDataSources(TrustedUserHeader, ItemPath, callback, asyncState);
        }
        
        /// <summary>
        /// Returns {DataSources, ServerInfoHeader}; a reply with three data sources gives a first
        /// element that is a three-element DataSource array and a second that is the header.
        /// </summary>
        private object[] OnEndGetItemDataSources(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.DataSource[] DataSources = this.GetDefaultValueForInitialization<SYNEMEX.SSRS.Domain.ReportingService2010.DataSource[]>();
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndGetItemDataSources(result, out DataSources);
            return new object[] {
                    DataSources,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetItemDataSourcesCompleted with the two-element results array when a handler is
        /// attached.
        /// </summary>
        private void OnGetItemDataSourcesCompleted(object state) {
            if ((this.GetItemDataSourcesCompleted != null)) {
                System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetItemDataSourcesCompleted(this, new SYNEMEX.SSRS.Domain.ReportingService2010.GetItemDataSourcesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload of GetItemDataSourcesAsync.
        /// </summary>
        public void GetItemDataSourcesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath) {
            this.GetItemDataSourcesAsync(TrustedUserHeader, ItemPath, null);
        }
        
        /// <summary>
        /// Event-based GetItemDataSources; the data sources reach handlers through the event args.
        /// </summary>
        public void GetItemDataSourcesAsync(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, string ItemPath, object userState) {
            if ((this.onBeginGetItemDataSourcesDelegate == null)) {
                this.onBeginGetItemDataSourcesDelegate = new BeginOperationDelegate(this.OnBeginGetItemDataSources);
            }
            if ((this.onEndGetItemDataSourcesDelegate == null)) {
                this.onEndGetItemDataSourcesDelegate = new EndOperationDelegate(this.OnEndGetItemDataSources);
            }
            if ((this.onGetItemDataSourcesCompletedDelegate == null)) {
                this.onGetItemDataSourcesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItemDataSourcesCompleted);
            }
            base.InvokeAsync(this.onBeginGetItemDataSourcesDelegate, new object[] {
                        TrustedUserHeader,
                        ItemPath}, this.onEndGetItemDataSourcesDelegate, this.onGetItemDataSourcesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous message-level TestConnectForDataSourceDefinition.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.TestConnectForDataSourceDefinitionResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.TestConnectForDataSourceDefinition(SYNEMEX.SSRS.Domain.ReportingService2010.TestConnectForDataSourceDefinitionRequest request) {
            return base.Channel.TestConnectForDataSourceDefinition(request);
        }
        
        /// <summary>
        /// Asks the server to test a connection for the given DataSourceDefinition, with UserName
        /// and Password carried in the same request; returns the ServerInfoHeader and gives the
        /// boolean outcome and error text through two out parameters.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader TestConnectForDataSourceDefinition(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, SYNEMEX.SSRS.Domain.ReportingService2010.DataSourceDefinition DataSourceDefinition, string UserName, string Password, out bool TestConnectForDataSourceDefinitionResult, out string ConnectError) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TestConnectForDataSourceDefinitionRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.TestConnectForDataSourceDefinitionRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataSourceDefinition = DataSourceDefinition;
            inValue.UserName = UserName;
            inValue.Password = Password;
            SYNEMEX.SSRS.Domain.ReportingService2010.TestConnectForDataSourceDefinitionResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).TestConnectForDataSourceDefinition(inValue);
            // Both outputs are copied as the response holds them; this code does not relate the
            // boolean to the error text.
            TestConnectForDataSourceDefinitionResult = retVal.TestConnectForDataSourceDefinitionResult;
            ConnectError = retVal.ConnectError;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Starts the message-level test call without blocking.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.BeginTestConnectForDataSourceDefinition(SYNEMEX.SSRS.Domain.ReportingService2010.TestConnectForDataSourceDefinitionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTestConnectForDataSourceDefinition(request, callback, asyncState);
        }

        /// <summary>
        /// Begin overload: the request carries definition, user name and password, and the outcome
        /// comes back only through EndTestConnectForDataSourceDefinition.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTestConnectForDataSourceDefinition(SYNEMEX.SSRS.Domain.ReportingService2010.TrustedUserHeader TrustedUserHeader, SYNEMEX.SSRS.Domain.ReportingService2010.DataSourceDefinition DataSourceDefinition, string UserName, string Password, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TestConnectForDataSourceDefinitionRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.TestConnectForDataSourceDefinitionRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.DataSourceDefinition = DataSourceDefinition;
            inValue.UserName = UserName;
            inValue.Password = Password;
            return ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).BeginTestConnectForDataSourceDefinition(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the whole response message for the matching Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.TestConnectForDataSourceDefinitionResponse SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap.EndTestConnectForDataSourceDefinition(System.IAsyncResult result) {
            return base.Channel.EndTestConnectForDataSourceDefinition(result);
        }

        /// <summary>
        /// Splits the response into the boolean result, ConnectError and the returned
        /// ServerInfoHeader, as the synchronous overload does.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndTestConnectForDataSourceDefinition(System.IAsyncResult result, out bool TestConnectForDataSourceDefinitionResult, out string ConnectError) {
            SYNEMEX.SSRS.Domain.ReportingService2010.TestConnectForDataSourceDefinitionResponse retVal = ((SYNEMEX.SSRS.Domain.ReportingService2010.ReportingService2010Soap)(this)).EndTestConnectForDataSourceDefinition(result);
            TestConnectForDataSourceDefinitionResult = retVal.TestConnectForDataSourceDefinitionResult;
            ConnectError = retVal.ConnectError;
            return retVal.ServerInfoHeader;
        }
    }
}
