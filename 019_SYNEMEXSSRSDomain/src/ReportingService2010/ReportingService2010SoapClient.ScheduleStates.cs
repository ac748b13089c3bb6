/*
 * Wraps the ReportingService2010 SOAP operations that deal with schedules (read, list states,
 * pause, resume, update, list the items on a schedule), plus setting item parameters, behind
 * simpler signatures that take and return plain values. Each operation comes in up to four layers.
 * Explicit interface members forward a request-message object to base.Channel. Public synchronous
 * and Begin/End methods build that request from loose arguments and unpack the response into a
 * ServerInfoHeader return value plus out parameters. Private On* adapters and the public *Async
 * methods plug those Begin/End methods into ClientBase.InvokeAsync, so results arrive through a
 * *Completed event.
 */
using System;
using System.ServiceModel;
using System.ComponentModel;
namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    public partial class ReportingService2010SoapClient : System.ServiceModel.ClientBase<ReportingService2010Soap>, ReportingService2010Soap {
        /// <summary>
        /// End adapter for the ListSchedules event-based call; InvokeAsync calls it once the Begin
        /// call completes, with that call's IAsyncResult. It lets EndListSchedules do the unpacking
        /// and packs the outputs into an object array, Schedules first and the header second. That
        /// array becomes the Results of the completed event, so its order must stay matched to how
        /// ListSchedulesCompletedEventArgs reads it.
        /// </summary>
        private object[] OnEndListSchedules(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.Schedule[] Schedules;
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndListSchedules(result, out Schedules);
            return new object[] {
                    Schedules,
                    retVal};
        }
        /// <summary>
        /// Completion callback for ListSchedulesAsync, posted through the SendOrPostCallback that
        /// InvokeAsync was given. When no handler is attached to ListSchedulesCompleted, the
        /// outcome, including any error, is dropped without notice.
        /// </summary>
        private void OnListSchedulesCompleted(object state) {
            if ((this.ListSchedulesCompleted != null)) {
                // InvokeAsync passes an InvokeAsyncCompletedEventArgs as the state object, so this
                // cast matches what the base class supplies.
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are passed through unchanged; when the
                // call failed, the failure shows up in Error rather than as a thrown exception, so
                // handlers must check it before reading results.
                this.ListSchedulesCompleted(this, new ListSchedulesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Convenience overload that passes a null userState, so the completed event cannot tell
        /// apart several calls started this way.
        /// </summary>
        public void ListSchedulesAsync(TrustedUserHeader TrustedUserHeader, string SiteUrl) {
            this.ListSchedulesAsync(TrustedUserHeader, SiteUrl, null);
        }
        /// <summary>
        /// Starts ListSchedules without blocking; the outcome is reported only through the
        /// ListSchedulesCompleted event.
        /// </summary>
        public void ListSchedulesAsync(TrustedUserHeader TrustedUserHeader, string SiteUrl, object userState) {
            // The three delegates are created on first use and cached in fields, so later calls on
            // the same client reuse the same delegate instances instead of allocating new ones.
            if ((this.onBeginListSchedulesDelegate == null)) {
                this.onBeginListSchedulesDelegate = new BeginOperationDelegate(this.OnBeginListSchedules);
            }
            if ((this.onEndListSchedulesDelegate == null)) {
                this.onEndListSchedulesDelegate = new EndOperationDelegate(this.OnEndListSchedules);
            }
            if ((this.onListSchedulesCompletedDelegate == null)) {
                this.onListSchedulesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListSchedulesCompleted);
            }
            // The inValues array is read back by position in OnBeginListSchedules, so
            // TrustedUserHeader must stay at index 0 and SiteUrl at index 1.
            this.InvokeAsync(this.onBeginListSchedulesDelegate, new object[] {
                        TrustedUserHeader,
                        SiteUrl}, this.onEndListSchedulesDelegate, this.onListSchedulesCompletedDelegate, userState);
        }
        /// <summary>
        /// Explicit interface member that hands the request message straight to the channel;
        /// EditorBrowsable(Advanced) keeps it out of normal IntelliSense listings, steering callers
        /// to the unpacked overloads.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.GetSchedulePropertiesResponse ReportingService2010Soap.GetScheduleProperties(SYNEMEX.SSRS.Domain.ReportingService2010.GetSchedulePropertiesRequest request) {
            return base.Channel.GetScheduleProperties(request);
        }
        /// <summary>
        /// Synchronous form. It copies the two arguments into a GetSchedulePropertiesRequest,
        /// blocks on the service call, and returns the header while the schedule comes back through
        /// the out parameter.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader GetScheduleProperties(TrustedUserHeader TrustedUserHeader, string ScheduleID, out SYNEMEX.SSRS.Domain.ReportingService2010.Schedule Schedule) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetSchedulePropertiesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.GetSchedulePropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ScheduleID = ScheduleID;
            // The cast to the interface is required because the request-taking member is an
            // explicit implementation; without it the call would not compile against the class
            // type.
            SYNEMEX.SSRS.Domain.ReportingService2010.GetSchedulePropertiesResponse retVal = ((ReportingService2010Soap)(this)).GetScheduleProperties(inValue);
            // The out parameter is assigned only after the call returns; if the call throws, it is
            // never set and the exception reaches the caller.
            Schedule = retVal.Schedule;
            return retVal.ServerInfoHeader;
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginGetScheduleProperties(SYNEMEX.SSRS.Domain.ReportingService2010.GetSchedulePropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScheduleProperties(request, callback, asyncState);
        }
        /// <summary>
        /// Starts GetScheduleProperties under the Begin/End pattern. The returned IAsyncResult must
        /// later be passed to EndGetScheduleProperties to collect the schedule and header, or to
        /// rethrow any failure.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetScheduleProperties(TrustedUserHeader TrustedUserHeader, string ScheduleID, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetSchedulePropertiesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.GetSchedulePropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ScheduleID = ScheduleID;
            return ((ReportingService2010Soap)(this)).BeginGetScheduleProperties(inValue, callback, asyncState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.GetSchedulePropertiesResponse ReportingService2010Soap.EndGetScheduleProperties(System.IAsyncResult result) {
            return base.Channel.EndGetScheduleProperties(result);
        }
        /// <summary>
        /// Completes a call started by BeginGetScheduleProperties and splits the response the same
        /// way the synchronous form does: header as the return value, schedule as the out
        /// parameter.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndGetScheduleProperties(System.IAsyncResult result, out SYNEMEX.SSRS.Domain.ReportingService2010.Schedule Schedule) {
            SYNEMEX.SSRS.Domain.ReportingService2010.GetSchedulePropertiesResponse retVal = ((ReportingService2010Soap)(this)).EndGetScheduleProperties(result);
            Schedule = retVal.Schedule;
            return retVal.ServerInfoHeader;
        }
        /// <summary>
        /// Begin adapter for InvokeAsync: it casts inValues[0] and inValues[1] back to their types,
        /// in the order GetSchedulePropertiesAsync stored them, before starting the call.
        /// </summary>
        private System.IAsyncResult OnBeginGetScheduleProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader t1 = ((TrustedUserHeader)(inValues[0]));
            string t2 = ((string)(inValues[1]));
            return this.BeginGetScheduleProperties(t1, t2, callback, asyncState);
        }
        /// <summary>
        /// End adapter; the results array holds the schedule at index 0 and the header at index 1,
        /// the same layout as the ListSchedules adapter.
        /// </summary>
        private object[] OnEndGetScheduleProperties(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.Schedule Schedule;
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndGetScheduleProperties(result, out Schedule);
            return new object[] {
                    Schedule,
                    retVal};
        }
        /// <summary>
        /// Raises GetSchedulePropertiesCompleted on the path InvokeAsync uses for completion; with
        /// no subscriber the result is discarded.
        /// </summary>
        private void OnGetSchedulePropertiesCompleted(object state) {
            if ((this.GetSchedulePropertiesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSchedulePropertiesCompleted(this, new GetSchedulePropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void GetSchedulePropertiesAsync(TrustedUserHeader TrustedUserHeader, string ScheduleID) {
            this.GetSchedulePropertiesAsync(TrustedUserHeader, ScheduleID, null);
        }
        /// <summary>
        /// Event-based form of GetScheduleProperties; the three cached delegates let InvokeAsync
        /// begin, end and report the call without further wiring.
        /// </summary>
        public void GetSchedulePropertiesAsync(TrustedUserHeader TrustedUserHeader, string ScheduleID, object userState) {
            if ((this.onBeginGetSchedulePropertiesDelegate == null)) {
                this.onBeginGetSchedulePropertiesDelegate = new BeginOperationDelegate(this.OnBeginGetScheduleProperties);
            }
            if ((this.onEndGetSchedulePropertiesDelegate == null)) {
                this.onEndGetSchedulePropertiesDelegate = new EndOperationDelegate(this.OnEndGetScheduleProperties);
            }
            if ((this.onGetSchedulePropertiesCompletedDelegate == null)) {
                this.onGetSchedulePropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSchedulePropertiesCompleted);
            }
            // ScheduleID sits at index 1 here because OnBeginGetScheduleProperties reads it from
            // that slot.
            this.InvokeAsync(this.onBeginGetSchedulePropertiesDelegate, new object[] {
                        TrustedUserHeader,
                        ScheduleID}, this.onEndGetSchedulePropertiesDelegate, this.onGetSchedulePropertiesCompletedDelegate, userState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduleStatesResponse ReportingService2010Soap.ListScheduleStates(SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduleStatesRequest request) {
            return base.Channel.ListScheduleStates(request);
        }
        /// <summary>
        /// Synchronous form. The request carries only the trusted-user header, and the state names
        /// come back as the out string array next to the returned header.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ListScheduleStates(TrustedUserHeader TrustedUserHeader, out string[] ListScheduleStatesResult) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduleStatesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduleStatesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduleStatesResponse retVal = ((ReportingService2010Soap)(this)).ListScheduleStates(inValue);
            ListScheduleStatesResult = retVal.ListScheduleStatesResult;
            return retVal.ServerInfoHeader;
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListScheduleStates(SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduleStatesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListScheduleStates(request, callback, asyncState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListScheduleStates(TrustedUserHeader TrustedUserHeader, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduleStatesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduleStatesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            return ((ReportingService2010Soap)(this)).BeginListScheduleStates(inValue, callback, asyncState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduleStatesResponse ReportingService2010Soap.EndListScheduleStates(System.IAsyncResult result) {
            return base.Channel.EndListScheduleStates(result);
        }
        /// <summary>
        /// Finishes a BeginListScheduleStates call, copying the response's string array into the
        /// out parameter and returning the header.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndListScheduleStates(System.IAsyncResult result, out string[] ListScheduleStatesResult) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduleStatesResponse retVal = ((ReportingService2010Soap)(this)).EndListScheduleStates(result);
            ListScheduleStatesResult = retVal.ListScheduleStatesResult;
            return retVal.ServerInfoHeader;
        }
        /// <summary>
        /// Only index 0 is read because ListScheduleStatesAsync puts a one-element array into
        /// inValues.
        /// </summary>
        private System.IAsyncResult OnBeginListScheduleStates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader t1 = ((TrustedUserHeader)(inValues[0]));
            return this.BeginListScheduleStates(t1, callback, asyncState);
        }
        /// <summary>
        /// Packs the state names at index 0 and the header at index 1 for
        /// ListScheduleStatesCompletedEventArgs.
        /// </summary>
        private object[] OnEndListScheduleStates(System.IAsyncResult result) {
            string[] ListScheduleStatesResult;
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndListScheduleStates(result, out ListScheduleStatesResult);
            return new object[] {
                    ListScheduleStatesResult,
                    retVal};
        }
        /// <summary>
        /// Raises ListScheduleStatesCompleted when a handler is attached; otherwise the outcome
        /// goes unreported.
        /// </summary>
        private void OnListScheduleStatesCompleted(object state) {
            if ((this.ListScheduleStatesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListScheduleStatesCompleted(this, new ListScheduleStatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void ListScheduleStatesAsync(TrustedUserHeader TrustedUserHeader) {
            this.ListScheduleStatesAsync(TrustedUserHeader, null);
        }
        /// <summary>
        /// Event-based form; the delegates are built once per client and reused afterwards.
        /// </summary>
        public void ListScheduleStatesAsync(TrustedUserHeader TrustedUserHeader, object userState) {
            if ((this.onBeginListScheduleStatesDelegate == null)) {
                this.onBeginListScheduleStatesDelegate = new BeginOperationDelegate(this.OnBeginListScheduleStates);
            }
            if ((this.onEndListScheduleStatesDelegate == null)) {
                this.onEndListScheduleStatesDelegate = new EndOperationDelegate(this.OnEndListScheduleStates);
            }
            if ((this.onListScheduleStatesCompletedDelegate == null)) {
                this.onListScheduleStatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListScheduleStatesCompleted);
            }
            // The one-element array matches OnBeginListScheduleStates, which reads index 0 only.
            this.InvokeAsync(this.onBeginListScheduleStatesDelegate, new object[] {
                        TrustedUserHeader}, this.onEndListScheduleStatesDelegate, this.onListScheduleStatesCompletedDelegate, userState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.PauseScheduleResponse ReportingService2010Soap.PauseSchedule(SYNEMEX.SSRS.Domain.ReportingService2010.PauseScheduleRequest request) {
            return base.Channel.PauseSchedule(request);
        }
        /// <summary>
        /// Synchronous pause: the response carries nothing but the server header, so that header is
        /// the whole result and there is no out parameter.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader PauseSchedule(TrustedUserHeader TrustedUserHeader, string ScheduleID) {
            SYNEMEX.SSRS.Domain.ReportingService2010.PauseScheduleRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.PauseScheduleRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ScheduleID = ScheduleID;
            SYNEMEX.SSRS.Domain.ReportingService2010.PauseScheduleResponse retVal = ((ReportingService2010Soap)(this)).PauseSchedule(inValue);
            return retVal.ServerInfoHeader;
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginPauseSchedule(SYNEMEX.SSRS.Domain.ReportingService2010.PauseScheduleRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPauseSchedule(request, callback, asyncState);
        }
        /// <summary>
        /// Begin form of PauseSchedule; pair it with EndPauseSchedule on the same IAsyncResult to
        /// observe whether the call succeeded.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPauseSchedule(TrustedUserHeader TrustedUserHeader, string ScheduleID, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.PauseScheduleRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.PauseScheduleRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ScheduleID = ScheduleID;
            return ((ReportingService2010Soap)(this)).BeginPauseSchedule(inValue, callback, asyncState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.PauseScheduleResponse ReportingService2010Soap.EndPauseSchedule(System.IAsyncResult result) {
            return base.Channel.EndPauseSchedule(result);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndPauseSchedule(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.PauseScheduleResponse retVal = ((ReportingService2010Soap)(this)).EndPauseSchedule(result);
            return retVal.ServerInfoHeader;
        }
        /// <summary>
        /// Reads the header from index 0 and the schedule ID from index 1, the layout that
        /// PauseScheduleAsync builds.
        /// </summary>
        private System.IAsyncResult OnBeginPauseSchedule(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader t1 = ((TrustedUserHeader)(inValues[0]));
            string t2 = ((string)(inValues[1]));
            return this.BeginPauseSchedule(t1, t2, callback, asyncState);
        }
        /// <summary>
        /// With no output besides the header, the results array has one element, so
        /// PauseScheduleCompletedEventArgs sees only the header at index 0.
        /// </summary>
        private object[] OnEndPauseSchedule(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndPauseSchedule(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Forwards the completion of PauseScheduleAsync to PauseScheduleCompleted subscribers, if
        /// any.
        /// </summary>
        private void OnPauseScheduleCompleted(object state) {
            if ((this.PauseScheduleCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.PauseScheduleCompleted(this, new PauseScheduleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void PauseScheduleAsync(TrustedUserHeader TrustedUserHeader, string ScheduleID) {
            this.PauseScheduleAsync(TrustedUserHeader, ScheduleID, null);
        }
        /// <summary>
        /// Event-based pause; errors reach the caller only through the Error property of the
        /// completed event.
        /// </summary>
        public void PauseScheduleAsync(TrustedUserHeader TrustedUserHeader, string ScheduleID, object userState) {
            if ((this.onBeginPauseScheduleDelegate == null)) {
                this.onBeginPauseScheduleDelegate = new BeginOperationDelegate(this.OnBeginPauseSchedule);
            }
            if ((this.onEndPauseScheduleDelegate == null)) {
                this.onEndPauseScheduleDelegate = new EndOperationDelegate(this.OnEndPauseSchedule);
            }
            if ((this.onPauseScheduleCompletedDelegate == null)) {
                this.onPauseScheduleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPauseScheduleCompleted);
            }
            this.InvokeAsync(this.onBeginPauseScheduleDelegate, new object[] {
                        TrustedUserHeader,
                        ScheduleID}, this.onEndPauseScheduleDelegate, this.onPauseScheduleCompletedDelegate, userState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.ResumeScheduleResponse ReportingService2010Soap.ResumeSchedule(SYNEMEX.SSRS.Domain.ReportingService2010.ResumeScheduleRequest request) {
            return base.Channel.ResumeSchedule(request);
        }
        /// <summary>
        /// Synchronous resume, built exactly like PauseSchedule: ID in, server header out.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ResumeSchedule(TrustedUserHeader TrustedUserHeader, string ScheduleID) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ResumeScheduleRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.ResumeScheduleRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ScheduleID = ScheduleID;
            SYNEMEX.SSRS.Domain.ReportingService2010.ResumeScheduleResponse retVal = ((ReportingService2010Soap)(this)).ResumeSchedule(inValue);
            return retVal.ServerInfoHeader;
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginResumeSchedule(SYNEMEX.SSRS.Domain.ReportingService2010.ResumeScheduleRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResumeSchedule(request, callback, asyncState);
        }
        /// <summary>
        /// Begin form of ResumeSchedule; its IAsyncResult must be passed to EndResumeSchedule.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResumeSchedule(TrustedUserHeader TrustedUserHeader, string ScheduleID, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ResumeScheduleRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.ResumeScheduleRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ScheduleID = ScheduleID;
            return ((ReportingService2010Soap)(this)).BeginResumeSchedule(inValue, callback, asyncState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.ResumeScheduleResponse ReportingService2010Soap.EndResumeSchedule(System.IAsyncResult result) {
            return base.Channel.EndResumeSchedule(result);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndResumeSchedule(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ResumeScheduleResponse retVal = ((ReportingService2010Soap)(this)).EndResumeSchedule(result);
            return retVal.ServerInfoHeader;
        }
        /// <summary>
        /// Unpacks the header and schedule ID by position from the array built in
        /// ResumeScheduleAsync.
        /// </summary>
        private System.IAsyncResult OnBeginResumeSchedule(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader t1 = ((TrustedUserHeader)(inValues[0]));
            string t2 = ((string)(inValues[1]));
            return this.BeginResumeSchedule(t1, t2, callback, asyncState);
        }
        /// <summary>
        /// Returns a one-element results array holding only the header, as the pause adapter does.
        /// </summary>
        private object[] OnEndResumeSchedule(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndResumeSchedule(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Delivers the ResumeScheduleAsync outcome to ResumeScheduleCompleted handlers; it is
        /// dropped when there are none.
        /// </summary>
        private void OnResumeScheduleCompleted(object state) {
            if ((this.ResumeScheduleCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ResumeScheduleCompleted(this, new ResumeScheduleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void ResumeScheduleAsync(TrustedUserHeader TrustedUserHeader, string ScheduleID) {
            this.ResumeScheduleAsync(TrustedUserHeader, ScheduleID, null);
        }
        /// <summary>
        /// Event-based resume; the delegate fields are filled on first use and reused after.
        /// </summary>
        public void ResumeScheduleAsync(TrustedUserHeader TrustedUserHeader, string ScheduleID, object userState) {
            if ((this.onBeginResumeScheduleDelegate == null)) {
                this.onBeginResumeScheduleDelegate = new BeginOperationDelegate(this.OnBeginResumeSchedule);
            }
            if ((this.onEndResumeScheduleDelegate == null)) {
                this.onEndResumeScheduleDelegate = new EndOperationDelegate(this.OnEndResumeSchedule);
            }
            if ((this.onResumeScheduleCompletedDelegate == null)) {
                this.onResumeScheduleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResumeScheduleCompleted);
            }
            this.InvokeAsync(this.onBeginResumeScheduleDelegate, new object[] {
                        TrustedUserHeader,
                        ScheduleID}, this.onEndResumeScheduleDelegate, this.onResumeScheduleCompletedDelegate, userState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.SetSchedulePropertiesResponse ReportingService2010Soap.SetScheduleProperties(SYNEMEX.SSRS.Domain.ReportingService2010.SetSchedulePropertiesRequest request) {
            return base.Channel.SetScheduleProperties(request);
        }
        /// <summary>
        /// Synchronous update of a schedule. Name, ScheduleID and ScheduleDefinition are copied
        /// into the request as given, and only the header comes back.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader SetScheduleProperties(TrustedUserHeader TrustedUserHeader, string Name, string ScheduleID, SYNEMEX.SSRS.Domain.ReportingService2010.ScheduleDefinition ScheduleDefinition) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetSchedulePropertiesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.SetSchedulePropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Name = Name;
            inValue.ScheduleID = ScheduleID;
            inValue.ScheduleDefinition = ScheduleDefinition;
            SYNEMEX.SSRS.Domain.ReportingService2010.SetSchedulePropertiesResponse retVal = ((ReportingService2010Soap)(this)).SetScheduleProperties(inValue);
            return retVal.ServerInfoHeader;
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginSetScheduleProperties(SYNEMEX.SSRS.Domain.ReportingService2010.SetSchedulePropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetScheduleProperties(request, callback, asyncState);
        }
        /// <summary>
        /// Begin form with the same four inputs; the request is built the same way as in the
        /// synchronous form.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetScheduleProperties(TrustedUserHeader TrustedUserHeader, string Name, string ScheduleID, SYNEMEX.SSRS.Domain.ReportingService2010.ScheduleDefinition ScheduleDefinition, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetSchedulePropertiesRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.SetSchedulePropertiesRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.Name = Name;
            inValue.ScheduleID = ScheduleID;
            inValue.ScheduleDefinition = ScheduleDefinition;
            return ((ReportingService2010Soap)(this)).BeginSetScheduleProperties(inValue, callback, asyncState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.SetSchedulePropertiesResponse ReportingService2010Soap.EndSetScheduleProperties(System.IAsyncResult result) {
            return base.Channel.EndSetScheduleProperties(result);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndSetScheduleProperties(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetSchedulePropertiesResponse retVal = ((ReportingService2010Soap)(this)).EndSetScheduleProperties(result);
            return retVal.ServerInfoHeader;
        }
        /// <summary>
        /// Indices 1 and 2 are both strings, so a change in order would not fail the cast. For
        /// example, if the array held ScheduleID before Name, the ID would silently be sent as the
        /// name. The order must match SetSchedulePropertiesAsync: header, Name, ScheduleID,
        /// ScheduleDefinition.
        /// </summary>
        private System.IAsyncResult OnBeginSetScheduleProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader t1 = ((TrustedUserHeader)(inValues[0]));
            string t2 = ((string)(inValues[1]));
            string t3 = ((string)(inValues[2]));
            SYNEMEX.SSRS.Domain.ReportingService2010.ScheduleDefinition t4 = ((SYNEMEX.SSRS.Domain.ReportingService2010.ScheduleDefinition)(inValues[3]));
            return this.BeginSetScheduleProperties(t1, t2, t3, t4, callback, asyncState);
        }
        /// <summary>
        /// The response has no payload besides the header, so the results array has one element.
        /// </summary>
        private object[] OnEndSetScheduleProperties(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndSetScheduleProperties(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Raises SetSchedulePropertiesCompleted with the forwarded InvokeAsync outcome when a
        /// handler is attached.
        /// </summary>
        private void OnSetSchedulePropertiesCompleted(object state) {
            if ((this.SetSchedulePropertiesCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSchedulePropertiesCompleted(this, new SetSchedulePropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void SetSchedulePropertiesAsync(TrustedUserHeader TrustedUserHeader, string Name, string ScheduleID, SYNEMEX.SSRS.Domain.ReportingService2010.ScheduleDefinition ScheduleDefinition) {
            this.SetSchedulePropertiesAsync(TrustedUserHeader, Name, ScheduleID, ScheduleDefinition, null);
        }
        /// <summary>
        /// Event-based update; the four arguments are stored in inValues in the order
        /// OnBeginSetScheduleProperties reads them back.
        /// </summary>
        public void SetSchedulePropertiesAsync(TrustedUserHeader TrustedUserHeader, string Name, string ScheduleID, SYNEMEX.SSRS.Domain.ReportingService2010.ScheduleDefinition ScheduleDefinition, object userState) {
            if ((this.onBeginSetSchedulePropertiesDelegate == null)) {
                this.onBeginSetSchedulePropertiesDelegate = new BeginOperationDelegate(this.OnBeginSetScheduleProperties);
            }
            if ((this.onEndSetSchedulePropertiesDelegate == null)) {
                this.onEndSetSchedulePropertiesDelegate = new EndOperationDelegate(this.OnEndSetScheduleProperties);
            }
            if ((this.onSetSchedulePropertiesCompletedDelegate == null)) {
                this.onSetSchedulePropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSchedulePropertiesCompleted);
            }
            // The positions 0 to 3 here are the contract with OnBeginSetScheduleProperties; insert
            // or reorder entries in both places together.
            this.InvokeAsync(this.onBeginSetSchedulePropertiesDelegate, new object[] {
                        TrustedUserHeader,
                        Name,
                        ScheduleID,
                        ScheduleDefinition}, this.onEndSetSchedulePropertiesDelegate, this.onSetSchedulePropertiesCompletedDelegate, userState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduledItemsResponse ReportingService2010Soap.ListScheduledItems(SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduledItemsRequest request) {
            return base.Channel.ListScheduledItems(request);
        }
        /// <summary>
        /// Synchronous listing of the catalog items attached to one schedule; the items come back
        /// through the out parameter and the header as the return value.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader ListScheduledItems(TrustedUserHeader TrustedUserHeader, string ScheduleID, out SYNEMEX.SSRS.Domain.ReportingService2010.CatalogItem[] Items) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduledItemsRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduledItemsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ScheduleID = ScheduleID;
            SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduledItemsResponse retVal = ((ReportingService2010Soap)(this)).ListScheduledItems(inValue);
            Items = retVal.Items;
            return retVal.ServerInfoHeader;
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginListScheduledItems(SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduledItemsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListScheduledItems(request, callback, asyncState);
        }
        /// <summary>
        /// Begin form; EndListScheduledItems with the same IAsyncResult yields the items.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListScheduledItems(TrustedUserHeader TrustedUserHeader, string ScheduleID, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduledItemsRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduledItemsRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ScheduleID = ScheduleID;
            return ((ReportingService2010Soap)(this)).BeginListScheduledItems(inValue, callback, asyncState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduledItemsResponse ReportingService2010Soap.EndListScheduledItems(System.IAsyncResult result) {
            return base.Channel.EndListScheduledItems(result);
        }
        /// <summary>
        /// Completes the call and splits the response into the out item array and the returned
        /// header.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndListScheduledItems(System.IAsyncResult result, out SYNEMEX.SSRS.Domain.ReportingService2010.CatalogItem[] Items) {
            SYNEMEX.SSRS.Domain.ReportingService2010.ListScheduledItemsResponse retVal = ((ReportingService2010Soap)(this)).EndListScheduledItems(result);
            Items = retVal.Items;
            return retVal.ServerInfoHeader;
        }
        /// <summary>
        /// Casts the header and schedule ID back from positions 0 and 1 of the array built in
        /// ListScheduledItemsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginListScheduledItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrustedUserHeader t1 = ((TrustedUserHeader)(inValues[0]));
            string t2 = ((string)(inValues[1]));
            return this.BeginListScheduledItems(t1, t2, callback, asyncState);
        }
        /// <summary>
        /// Places the items at index 0 and the header at index 1, the layout
        /// ListScheduledItemsCompletedEventArgs receives as Results.
        /// </summary>
        private object[] OnEndListScheduledItems(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.CatalogItem[] Items;
            SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader retVal = this.EndListScheduledItems(result, out Items);
            return new object[] {
                    Items,
                    retVal};
        }
        /// <summary>
        /// Forwards completion to ListScheduledItemsCompleted, or drops it when no handler is
        /// attached.
        /// </summary>
        private void OnListScheduledItemsCompleted(object state) {
            if ((this.ListScheduledItemsCompleted != null)) {
                System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2010Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListScheduledItemsCompleted(this, new ListScheduledItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void ListScheduledItemsAsync(TrustedUserHeader TrustedUserHeader, string ScheduleID) {
            this.ListScheduledItemsAsync(TrustedUserHeader, ScheduleID, null);
        }
        /// <summary>
        /// Event-based listing; like the other *Async methods, it caches its delegates and returns
        /// at once, before the request completes.
        /// </summary>
        public void ListScheduledItemsAsync(TrustedUserHeader TrustedUserHeader, string ScheduleID, object userState) {
            if ((this.onBeginListScheduledItemsDelegate == null)) {
                this.onBeginListScheduledItemsDelegate = new BeginOperationDelegate(this.OnBeginListScheduledItems);
            }
            if ((this.onEndListScheduledItemsDelegate == null)) {
                this.onEndListScheduledItemsDelegate = new EndOperationDelegate(this.OnEndListScheduledItems);
            }
            if ((this.onListScheduledItemsCompletedDelegate == null)) {
                this.onListScheduledItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListScheduledItemsCompleted);
            }
            this.InvokeAsync(this.onBeginListScheduledItemsDelegate, new object[] {
                        TrustedUserHeader,
                        ScheduleID}, this.onEndListScheduledItemsDelegate, this.onListScheduledItemsCompletedDelegate, userState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.SetItemParametersResponse ReportingService2010Soap.SetItemParameters(SYNEMEX.SSRS.Domain.ReportingService2010.SetItemParametersRequest request) {
            return base.Channel.SetItemParameters(request);
        }
        /// <summary>
        /// Synchronous parameter update for the item at ItemPath; the Parameters array is placed in
        /// the request as given and only the header is returned.
        /// </summary>
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader SetItemParameters(TrustedUserHeader TrustedUserHeader, string ItemPath, SYNEMEX.SSRS.Domain.ReportingService2010.ItemParameter[] Parameters) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetItemParametersRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.SetItemParametersRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Parameters = Parameters;
            SYNEMEX.SSRS.Domain.ReportingService2010.SetItemParametersResponse retVal = ((ReportingService2010Soap)(this)).SetItemParameters(inValue);
            return retVal.ServerInfoHeader;
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ReportingService2010Soap.BeginSetItemParameters(SYNEMEX.SSRS.Domain.ReportingService2010.SetItemParametersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetItemParameters(request, callback, asyncState);
        }
        /// <summary>
        /// Begin form of SetItemParameters; the same request is built and then handed to the
        /// channel without waiting for it.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetItemParameters(TrustedUserHeader TrustedUserHeader, string ItemPath, SYNEMEX.SSRS.Domain.ReportingService2010.ItemParameter[] Parameters, System.AsyncCallback callback, object asyncState) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetItemParametersRequest inValue = new SYNEMEX.SSRS.Domain.ReportingService2010.SetItemParametersRequest();
            inValue.TrustedUserHeader = TrustedUserHeader;
            inValue.ItemPath = ItemPath;
            inValue.Parameters = Parameters;
            return ((ReportingService2010Soap)(this)).BeginSetItemParameters(inValue, callback, asyncState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SYNEMEX.SSRS.Domain.ReportingService2010.SetItemParametersResponse ReportingService2010Soap.EndSetItemParameters(System.IAsyncResult result) {
            return base.Channel.EndSetItemParameters(result);
        }
        /// <summary>
        /// Ends a BeginSetItemParameters call; any failure of the call surfaces here, and on
        /// success only the header is returned.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SYNEMEX.SSRS.Domain.ReportingService2010.ServerInfoHeader EndSetItemParameters(System.IAsyncResult result) {
            SYNEMEX.SSRS.Domain.ReportingService2010.SetItemParametersResponse retVal = ((ReportingService2010Soap)(this)).EndSetItemParameters(result);
            return retVal.ServerInfoHeader;
        }
    }
}
