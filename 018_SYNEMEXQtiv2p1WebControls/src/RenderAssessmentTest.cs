/*
 * A server-side ASP.NET web control that renders a QTI assessment test or a single assessment item
 * loaded from a content package, and records a candidate's responses into an AssessmentResult. On
 * the first, non-postback load it stamps the display time and makes sure the result carries a
 * session context. Each button or menu handler follows the same path: it runs the validators,
 * pushes the submitted responses for the current item or section through the builder into the
 * result, adds duration, attempt and completion data, raises an event for the host page, and
 * rebuilds the child controls. The position in the test is held as part, section and item indices.
 * CreateChildControls creates the builder that the handlers use, so it must have run in the
 * request before any of them. In OnPreRender, the item containers other than the current one are
 * hidden for item modes that show one item at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;
using System.Web;
using System.Web.UI.WebControls;
using System.Data;
using SYNEMEX.Library.Domain;
using SYNEMEX.Qtiv2p1.Ims;
using SYNEMEX.Qtiv2p1.Abstract;
using System.Web.UI.HtmlControls;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.ActionModels;

namespace SYNEMEX.Qtiv2p1.WebControls
{
    /// <summary>
    /// This control is used for rendering Qtiv2p1 Assessment Tests and Assessment Items.
    /// </summary>
    [ToolboxData("<{0}:RenderAssessmentTest runat=\"server\" />"), Designer(typeof(AssessmentControlDesigner))]
    public class RenderAssessmentTest : QtiRendererControlBase, IQtiResponseHandlingRenderer
    {
        /// <summary>
        /// Running count of items passed while searching for a section. MoveToFirstInPartOrSection
        /// resets it to zero for each test part, and FindSectionAndSetCurrentItemIndex increments
        /// it once for each non-section part it steps over. The two methods share it, so it is only
        /// meaningful during that search.
        /// </summary>
        int _itemWithinPartCount;
        ManualMarkingMode _markingMode;
        AccessMode _accessMode;
        /// <summary>
        /// Starts as Preview. In Preview, the handlers skip the validators and record no responses.
        /// </summary>
        RenderingMode _renderingMode = RenderingMode.Preview;
        /// <summary>
        /// Starts as an empty list, so the score calculations get a list rather than null unless a
        /// caller assigns null through the property.
        /// </summary>
        List<Guid> _excludedQuestions = new List<Guid>();
        AssessmentItemMode _itemMode;
        GetResultTableForInteraction _getResultTableMethod;
        AssessmentResult _assessmentResult;
        /// <summary>
        /// Assigned on every CreateChildControls call and null before the first one. The response
        /// and score handlers reach it through Builder().
        /// </summary>
        BaseBuilder _builder;

        /// <summary>
        /// Upload limit in megabytes. The setter restores this same value of 3 when it is given
        /// null.
        /// </summary>
        double _fileUploadLimit = 3;
        /// <summary>
        /// Cache behind the Assessment property. It is filled by GetProperAssessment on first
        /// access and then reused, so later changes to the rendering mode, the identifier or the
        /// package do not reload it.
        /// </summary>
        protected Qti ProtectedAssessment;

        /// <summary>
        /// the assessment has finished or has been submitted for the final time
        /// </summary>
        private readonly object _responseSubmittedEvent = new object();
        /// <summary>
        /// the next button has been pressed
        /// </summary>
        private readonly object _responseSavedEvent = new object();

        /// <summary>
        /// Each of these private objects serves only as a key into the control's Events handler
        /// list. Keys compare by reference, so every event needs its own instance.
        /// </summary>
        private readonly object _secondaryResponseSavedEvent = new object();

        private readonly object _ControlsBuiltEvent = new object();


        private readonly object _scoreSubmittedEvent = new object();

        public RenderAssessmentTest()
        {
            // Every handler iterates this collection, so it is created here to be non-null. Its
            // setter is internal, so only this assembly can replace it.
            Validators = new ValidatorCollection();
        }

        /// <summary>
        /// Assessment test digest, not mandatory
        /// </summary>
        [Bindable(true), Browsable(true)
        , Category("Settings")
         , DefaultValue("")
         , Description("Identifier for the assessment test to be previewed.")
         , Localizable(true)
         ]
        public string AssessmentTestIdentifier
        {
            // When the content package holds a single test, GetProperAssessment overwrites this
            // value with that test's key. When the package holds several tests, it must be set
            // before Assessment is first read, or loading throws.
            set;
            get;
        }


        /// <summary>
        /// Rendering mode either preview or result.
        /// </summary>
        [Bindable(true), Browsable(true) 
         , Category("Settings")
         , DefaultValue(RenderingMode.Preview)
         , Description("Mode in which the renderer will display the assessment.")
         ]
        public override RenderingMode RenderingMode
        {
            get
            {
                // A plain field read. The value also decides in GetProperAssessment whether
                // selection and shuffling run, but only on the load that first fills the cache.
                return _renderingMode;
            }
            set
            {
                _renderingMode = value;
            }
        }

        /// <summary>
        /// Marking mode, either default or adding manual marks.
        /// </summary>
        [Bindable(true), Browsable(true)
         , Category("Settings")
         , DefaultValue(ManualMarkingMode.AdditionOfManualMarksOnly)
         , Description("Mode determining how to calculate the marks available for manual marking.")
         ]
        public override ManualMarkingMode ManualMarkingMode
        {
            get
            {
                // Kept for callers and the builders. This class itself never branches on the
                // marking mode.
                return _markingMode;
            }
            set
            {
                _markingMode = value;
            }
        }

        /// <summary>
        /// Access mode, this informs the renderer the CSS class to apply.
        /// </summary>
        [Bindable(true), Browsable(true)
         , Category("Settings")
         , DefaultValue(AccessMode.INSTR_VIEW)
         , Description("Mode in which the renderer will display the assessment.")
         ]
        public override AccessMode AccessMode
        {
            get
            {
                return _accessMode;
            }
            set
            {
                _accessMode = value;
            }
        }

        /// <summary>
        /// Display in one page or with all items in a section displayed on the same page, or one item per page.
        /// </summary>
        [Bindable(true), Browsable(true)
         , Category("Settings")
         , DefaultValue(AssessmentItemMode.OnePage)
         , Description("Mode in which the renderer will display the assessment.")
         ]
        public override AssessmentItemMode ItemMode
        {
            // Governs both recording and navigation. OnePage records and moves by item, Section
            // records all items of the current section and moves by section, and other modes
            // record neither way but still update duration and attempts.
            get
            {
                return _itemMode;
            }
            set
            {
                this._itemMode = value;
            }
        }

        /// <summary>
        /// Forces every manually-marked question in an edit score mode to have a mark, or throw an error.
        /// </summary>
        [Bindable(true), Browsable(true)
        , Category("Settings")
        , DefaultValue(false)
        , Description("Enforce that marks must be submitted for all manually-marked questions if in one of the score edit modes.")
        ]
        public override bool EnforceMarkAll { get; set; }

        /// <summary>
        /// Passed unchanged, including null, to the AssessmentTest constructor and to the
        /// mandatory-response check in MandatoryComplete.
        /// </summary>
        [Bindable(true), Browsable(true)
        , Category("Settings")
        , DefaultValue(false)
        , Description("A list of question actions that can be set for a particular allocated assessment. Currently the only action is to hide.")
        ]
        public List<QbBaseAction> QuestionActions { get; set; }

        /// <summary>
        /// Method to be used to retrieve multiple results for an interaction
        /// </summary>
        [Bindable(true), Browsable(true), Category("Settings"), Description("Method to be used to retrieve multiple results for an interaction. Must return a datatable of results to be displayed.")]
        public GetResultTableForInteraction GetResultTableMethod
        {
            get { return _getResultTableMethod; }
            set { _getResultTableMethod = value; }
        }

        public List<int> ResultIdsForMultipleResultTable { get; set; }

        /// <summary>
        /// returns true if the assessment test or assessment item being displayed has any items that require marking
        /// </summary>
        public bool HasItemsRequiringMarking
        {
            get
            {
                // Reading Assessment may load the content package on first access, and that load
                // throws when no package is set. For a test, Any stops at the first item that
                // needs marking.
                if (Assessment is AssessmentItem)
                {
                    return ((AssessmentItem)Assessment).HasInteractionsRequiringMarking();
                }
                else if (Assessment is AssessmentTest)
                {
                    return ((AssessmentTest)Assessment).GetAssessmentItemsFlatList().Any(ai=>ai.HasInteractionsRequiringMarking());
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// list of guids of questions whose assessment item should not have their scores included in the overall test score
        /// </summary>
        [Bindable(true), Browsable(true), Category("Settings"), Description("List of IDs for questions whose score should not be included in the assessment total.")]
        public List<Guid> ExcludeScoreFromTheseQuestions
        {
            get { return _excludedQuestions; }
            // Null is accepted here and passed straight on to the score calculations.
            set { _excludedQuestions = value; }
        }

        /// <summary>
        /// limit on file size uploaded in megabytes
        /// </summary>
        public double? FileUploadLimit
        {
            set
            {
                // Null resets the limit to the 3 MB default, so the getter never returns null even
                // though the type is nullable.
                if (value == null)
                {
                    _fileUploadLimit = 3;
                }
                else
                {
                    _fileUploadLimit = (double)value;
                }
            }
            get
            {
                return _fileUploadLimit;
            }
        }

        /// <summary>
        /// Time at which the current item was displayed, held in control state.
        /// </summary>
        protected DateTime? TimeInvoked
        {
            get
            {
                // The first read with nothing stored seeds the value with the local DateTime.Now.
                // OnLoad and the handlers store UtcNow instead.
                if (!MyControlState.ContainsKey("TimeInvoked"))
                {
                    MyControlState.Add("TimeInvoked", DateTime.Now);
                }
                // The stored value is turned into a string and parsed back. Its precision is
                // therefore that of the default string form, which in the default format drops
                // fractions of a second.
                return DateTime.Parse(MyControlState["TimeInvoked"].ToString());
            }
            set
            {
                if (!MyControlState.ContainsKey("TimeInvoked"))
                {
                    // Adds the key on first write and overwrites it afterwards. The early return
                    // avoids a second write to the dictionary.
                    MyControlState.Add("TimeInvoked", value);
                    return;
                }
                MyControlState["TimeInvoked"] = value;
            }
        }

        /// <summary>
        /// Key identifying the result, held in control state.
        /// </summary>
        internal string ResultKey
        {
            get
            {
                // On first read, a new GUID string is generated and stored. Every later read
                // returns that same key while the control state is kept.
                if (!MyControlState.ContainsKey("ResultKey"))
                {
                    MyControlState.Add("ResultKey", Guid.NewGuid().ToString());
                }
                return MyControlState["ResultKey"] as string;
            }
            set
            {
                if (!MyControlState.ContainsKey("ResultKey"))
                {
                    MyControlState.Add("ResultKey", value);
                    return;
                }
                MyControlState["ResultKey"] = value;
            }
        }

        #region Overriden Methods
        /// <summary>
        /// Method is invoked on first load of Page, used to initialise rendering controls.
        /// Time invoked is used for calculating how long a candidate has spent on an assessment item.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Only the first request stamps the time and prepares the result. Postbacks keep the
            // time and result already held, so durations span from the original display.
            if (!Page.IsPostBack)
            {
                this.TimeInvoked = DateTime.UtcNow;
                SetUpNewAssessmentResult();
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// For the case where an allocated test is being extended or where it is an item search based test, find
        /// the first assessment item without a complete result if it has mandatory questions, and scroll to it.
        /// </summary>
        public void NavigateToFirstIncomplete()
        {
            // Does nothing unless whole items or sections are shown per page and responses are
            // being recorded, which is Extend or Builder mode.
            if ((ItemMode == AssessmentItemMode.OnePage || ItemMode == AssessmentItemMode.Section) && (((RenderingMode == RenderingMode.Extend) || (RenderingMode == RenderingMode.Builder))))
            {
                if (Assessment != null)
                {
                    if (Assessment is AssessmentTest)
                    {
                        var assessmentItems = (Assessment as AssessmentTest).GetAssessmentItemsFlatList();
                        if (assessmentItems != null && assessmentItems.Count > 0)
                        {
                            AssessmentItem firstIncomplete = null;
                            if (AssessmentResult != null)
                            {
                                // Only items that carry a mandatory action are checked. The loop
                                // stops at the first one whose result is not complete, in flat
                                // document order across all parts.
                                foreach (var ai in assessmentItems)
                                {
                                    if (ai.QuestionMandatoryAction != null)
                                    {
                                        if (!ai.IsMyResultComplete(AssessmentResult))
                                        {
                                            firstIncomplete = ai;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (firstIncomplete != null)
                            {
                                // The indices are set first, and the controls are then rebuilt so
                                // the page shows the part containing that item before the scroll
                                // script is registered.
                                SetCurrentAssessmentItemIndex(firstIncomplete.Identifier);
                                CreateChildControls();
                                ScrollToAssessmentItem(firstIncomplete.Identifier);

                            }
                        }
                    }
                }
            }


        }


        private void ScrollToAssessmentItem(string identifier)
        {
            // The key includes the identifier, so each item gets its own registration. A repeat
            // registration with the same type and key is emitted only once by ScriptManager. For
            // identifier "q1" the key is "scrollToq1".
            var scriptKey = string.Format("scrollTo{0}", identifier);
            // The doubled braces survive string.Format as single braces in the JavaScript. The
            // selector finds the first fieldset whose id ends with the identifier and scrolls it
            // smoothly into view once the document is ready, using jQuery.
            var script = string.Format(
            @"
$( document ).ready(function() {{
    document.querySelector(""fieldset[id$='{0}']"").scrollIntoView({{
      behavior: 'smooth' 
    }});
}});

", identifier);
            // The final true makes ScriptManager wrap the script in script tags.
            ScriptManager.RegisterStartupScript(this, this.GetType(), scriptKey, script, true);
        }


        /// <summary>
        /// Ensure an assessment result is created for the duration of use of the page.
        /// </summary>
        private void SetUpNewAssessmentResult()
        {
            if (AssessmentResult == null)
            {//actually this seems to unforseeably be triggered several times - take care not to create more than one new assessment result and candidate test result
                AssessmentResult = new AssessmentResult
                                       {Context = new Context
                                           {SourcedId = this.SystemResultIdentifier,
                                                SessionIdentifiers = { new SessionIdentifier
                                                {   SourceId = Guid.NewGuid().ToString(),
                                                    Identifier = Guid.NewGuid().ToString()
                                                }}}};
            }
            else
            {
                // An existing result keeps what it has, and only the missing pieces are filled in.
                // A missing context gets a full new one, and a context with a null or empty
                // session list gets one new session identifier.
                if(this.AssessmentResult.Context == null)
                {
                    this.AssessmentResult.Context = new Context
                                       {SourcedId = this.SystemResultIdentifier,
                                                SessionIdentifiers = { new SessionIdentifier
                                                {   SourceId = Guid.NewGuid().ToString(),
                                                    Identifier = Guid.NewGuid().ToString()
                                                }}};
                }
                else
                {
                    if(this.AssessmentResult.Context.SessionIdentifiers == null
                        || this.AssessmentResult.Context.SessionIdentifiers.Count == 0)
                    {
                        this.AssessmentResult.Context.SessionIdentifiers = new List<SessionIdentifier>{new SessionIdentifier()
                                                            {SourceId = Guid.NewGuid().ToString(),
                                                            Identifier = Guid.NewGuid().ToString()
                                                            }};
                    }
                }
            }

            //add context session ID from user session ID, || a guid, and the requesting page in sourcedID.
            try
            {
                // The first session identifier is overwritten with the ASP.NET session ID and the
                // request URL. Any exception, for example when session state is unavailable and
                // Page.Session throws, is swallowed, and the generated GUIDs stay in place.
                AssessmentResult.Context.SessionIdentifiers[0].Identifier = Page.Session.SessionID;
                AssessmentResult.Context.SessionIdentifiers[0].SourceId = Page.Request.Url.ToString();
            }
            catch(Exception)
            {

            }

            var assessmentTest = Assessment as AssessmentTest;
            // Only tests get per-item results prepared up front. A single assessment item gets its
            // item result later, through GetOrAddItemResult, when responses are recorded.
            if (assessmentTest != null)
            {
                AssessmentResult.EnsureResultForEveryAssessmentItem(assessmentTest);
            }
        }

        #endregion


        #region Event Handlers

        /// <summary>
        /// Hookup Response Submitted Event to method on anscestor control of renderer.
        /// </summary>
        [Category("Action"), Description("Raised when the user submits their assessment response")]
        public event EventHandler<AssessmentResponseEventArgs> ResponseSubmitted
        {
            // Handlers are stored in the inherited Events list under this key. Several subscribers
            // are combined into one delegate.
            add { Events.AddHandler(_responseSubmittedEvent, value); }
            remove { Events.RemoveHandler(_responseSubmittedEvent, value); }
        }

        /// <summary>
        /// Raises the ResponseSubmitted event.
        /// </summary>
        /// <param name="args"></param>
        protected virtual void OnResponseSubmitted(AssessmentResponseEventArgs args)
        {
            // The handler is looked up at raise time and is null when nobody subscribed, in which
            // case nothing happens.
            var submissionHandler = (EventHandler<AssessmentResponseEventArgs>)Events[_responseSubmittedEvent];
            if (submissionHandler != null)
            {
                submissionHandler(this, args);
            }
        }

        /// <summary>
        /// Hookup Response Saved Event to method on anscestor control of renderer.
        /// </summary>
        [Category("Action"), Description("Raised when the user saves their assessment response")]
        public event EventHandler<AssessmentResponseEventArgs> ResponseSaved
        {
            add { Events.AddHandler(_responseSavedEvent, value); }
            remove { Events.RemoveHandler(_responseSavedEvent, value); }
        }
        /// <summary>
        /// Raises the ResponseSaved event.
        /// </summary>
        /// <param name="args"></param>
        protected virtual void OnResponseSaved(AssessmentResponseEventArgs args)
        {
            // Raised by SaveButtonClicked with a non-final result snapshot.
            var saveHandler = (EventHandler<AssessmentResponseEventArgs>)Events[_responseSavedEvent];
            if (saveHandler != null)
            {
                saveHandler(this, args);
            }
        }

        /// <summary>
        /// Hookup Secondary Response Saved Event to method on anscestor control of renderer.
        /// </summary>
        [Category("Action"), Description("Raised when the user clicks the secondary response button")]
        public event EventHandler<AssessmentResponseEventArgs> SecondaryResponseSaved
        {
            add { Events.AddHandler(_secondaryResponseSavedEvent, value); }
            remove { Events.RemoveHandler(_secondaryResponseSavedEvent, value); }
        }
        /// <summary>
        /// Raises the SecondaryResponseSaved event.
        /// </summary>
        /// <param name="args"></param>
        protected virtual void OnSecondaryResponseSaved(AssessmentResponseEventArgs args)
        {
            // Raised by both SecondarySaveButtonClicked and SaveProgress.
            var saveHandler = (EventHandler<AssessmentResponseEventArgs>)Events[_secondaryResponseSavedEvent];
            if (saveHandler != null)
            {
                saveHandler(this, args);
            }
        }
        /// <summary>
        /// Hookup Score Submitted Event to method on anscestor control of renderer.
        /// </summary>
        [Category("Action"), Description("Raised when the user submits a manual score")]
        public event EventHandler<AssessmentResponseEventArgs> ScoreSubmitted
        {
            add { Events.AddHandler(_scoreSubmittedEvent, value); }
            remove { Events.RemoveHandler(_scoreSubmittedEvent, value); }
        }
        /// <summary>
        /// Raises the ScoreSubmitted event.
        /// </summary>
        /// <param name="args"></param>
        protected virtual void OnScoreSubmitted(AssessmentResponseEventArgs args)
        {
            // Raised only from SubmitScoreButtonClicked, after the manual scores and totals have
            // been set.
            var scoreSubmittedHandler = (EventHandler<AssessmentResponseEventArgs>)Events[_scoreSubmittedEvent];
            if (scoreSubmittedHandler != null)
            {
                scoreSubmittedHandler(this, args);
            }
        }

        /// <summary>
        /// Hookup Controls Built Event to method on anscestor control of renderer.
        /// </summary>
        [Category("Action"), Description("Raised when the child controls have rendered")]
        public event EventHandler<EventArgs> ControlsBuilt
        {
            add { Events.AddHandler(_ControlsBuiltEvent, value); }
            remove { Events.RemoveHandler(_ControlsBuiltEvent, value); }
        }
        /// <summary>
        /// Raises the ControlsBuilt event.
        /// </summary>
        /// <param name="args"></param>
        protected virtual void OnControlsBuilt(EventArgs args)
        {
            // Raised at the end of every CreateChildControls, so subscribers see it on each
            // rebuild, including the extra rebuilds the handlers trigger.
            var controlsHandler = (EventHandler<EventArgs>)Events[_ControlsBuiltEvent];
            if (controlsHandler != null)
            {
                controlsHandler(this, args);
            }
        }

        /// <summary>
        /// This click handler is used for the case where imsmdv has the response button
        /// containing the activity name and for the case there are multiple question pages in a section.
        /// It assumes that an item is to be displayed sequentially which wouldn't work for an adaptive test.
        /// Event handler for when the response button is clicked in a QTI v2.1 Assessment Test.
        /// The behaviour of this button is consistent with the NEXT button.
        /// </summary>
        /// <param name="sender">the object invoking this method</param>
        /// <param name="e">arguments</param>
        public virtual void AnswerButtonClicked(object sender, EventArgs e)
        {
            // Validation is skipped in Preview. The first invalid validator ends the handler, with
            // no recording, no navigation, no event and no rebuild.
            if (RenderingMode != RenderingMode.Preview)
            {
                foreach (IValidator validator in Validators)
                {
                    validator.Validate();
                    if (!validator.IsValid)
                    {
                        return;
                    }
                }
            }

            bool shouldCreateChildControls;

            if (RenderingMode == RenderingMode.Extend || RenderingMode == RenderingMode.Builder)
            {
                // In the recording modes, a sender that is not a button control ends the handler
                // before anything else happens.
                if (!(sender is IButtonControl))
                {
                    return;
                }

                var submittedAt = DateTime.UtcNow;

                var assessmentTest = GetAssessmentAsAssessmentTest();

                // OnePage records only the current item. Section records every item in the current
                // section's flat list with the same timestamp. Other item modes record no item
                // responses here.
                if (ItemMode == AssessmentItemMode.OnePage)
                {
                    AddSubmittedResponsesToAssessmentResult(assessmentTest, CurrentAssessmentItem.Identifier, submittedAt);
                }
                else if (ItemMode == AssessmentItemMode.Section)
                {
                    ((SectionPart)CurrentAssessmentSection).GetAssessmentItemsFlatList().ForEach(i => AddSubmittedResponsesToAssessmentResult(assessmentTest, i.Identifier, submittedAt));
                }

                // Duration, attempt count and completion status all go to the item result of
                // CurrentAssessmentItem, even in Section mode where several items were recorded.
                AddDurationResponse(submittedAt);
                IncrementNumAttemptsResponse();
                SetCompletionStatusOutcome();

                // Ensures a test-level result exists, using the submission time.
                AssessmentResult.GetOrAddTestResult(submittedAt);
            }

            var linkButton = sender as LinkButton;

            // A LinkButton carries the target item identifier in CommandArgument and jumps there.
            // Any other sender advances one item, and that advance returns false when the last
            // item of the last part was already shown.
            if (linkButton != null)
            {
                SetCurrentAssessmentItemIndex(linkButton.CommandArgument);
                shouldCreateChildControls = true;
            }
            else
            {
                shouldCreateChildControls = IncrementCurrentAssessmentItemIndex();
            }

            // The response is final when no further item exists, or always in OnePage mode. For
            // example, at the last item, IncrementCurrentAssessmentItemIndex returns false, so
            // IsFinalResponse is true.
            var args = new AssessmentResponseEventArgs
                           {
                               IsFinalResponse = !shouldCreateChildControls || ItemMode == AssessmentItemMode.OnePage
                           };

            if (RenderingMode == RenderingMode.Extend || RenderingMode == RenderingMode.Builder)
            {
                // The result is attached only when responses were recorded. In other modes,
                // subscribers get args without a result.
                args.Result = this.AssessmentResult;
            }

            OnResponseSubmitted(args);

            // The timer restarts so the next item's duration counts from now.
            TimeInvoked = DateTime.UtcNow;
            
            CreateChildControls();
        }

        public virtual void SubmitButtonClicked(object sender, EventArgs e)
        {
            // Validation here works as in AnswerButtonClicked, but the position never changes and
            // the response is always final.
            if (RenderingMode != RenderingMode.Preview)
            {
                foreach (IValidator validator in Validators)
                {
                    validator.Validate();
                    if (!validator.IsValid)
                    {
                        return;
                    }
                }
            }

            if (RenderingMode == RenderingMode.Extend || RenderingMode == RenderingMode.Builder)
            {
                if (!(sender is IButtonControl))
                {
                    return;
                }

                var submittedAt = DateTime.UtcNow;
                var assessmentTest = GetAssessmentAsAssessmentTest();
                if (ItemMode == AssessmentItemMode.OnePage)
                {
                    AddSubmittedResponsesToAssessmentResult(assessmentTest, CurrentAssessmentItem.Identifier, submittedAt);
                }
                else if (ItemMode == AssessmentItemMode.Section)
                {
                    ((SectionPart)CurrentAssessmentSection).GetAssessmentItemsFlatList().ForEach(i => AddSubmittedResponsesToAssessmentResult(assessmentTest, i.Identifier, submittedAt));
                }

                AddDurationResponse(submittedAt);
                IncrementNumAttemptsResponse();
                SetCompletionStatusOutcome();

                AssessmentResult.GetOrAddTestResult(submittedAt);
            }

            var args = new AssessmentResponseEventArgs { IsFinalResponse = true };

            if (RenderingMode == RenderingMode.Extend || RenderingMode == RenderingMode.Builder)
            {
                args.Result = this.AssessmentResult;
            }
            OnResponseSubmitted(args);
            
            TimeInvoked = DateTime.UtcNow;
            CreateChildControls();
        }

        public virtual void SubmitScoreButtonClicked(object sender, EventArgs e)
        {
            try
            {
                // A CommandArgument of zero skips the identifier check. A non-zero value must
                // equal SystemResultIdentifier. A sender that is not a LinkButton, or a
                // non-numeric argument, throws inside the try, and the catch hands it to the
                // shared exception handler.
                if (Convert.ToInt32((sender as LinkButton).CommandArgument) != 0 && (sender as LinkButton).CommandArgument != this.SystemResultIdentifier)
                {
                    throw new QtiException(string.Format("Response Id {0} from button does not match response id held {1}.", (sender as LinkButton).CommandArgument, this.SystemResultIdentifier));
                }
                // Outside the two edit-score modes, the click does nothing.
                if(this.RenderingMode == RenderingMode.ResultEditScore || this.RenderingMode == RenderingMode.FilteredEditScore)
                {   
                    // Validators run only when every manually marked question must have a mark.
                    if(this.EnforceMarkAll)
                    {
                        foreach (IValidator validator in this.Validators)
                        {
                            validator.Validate();
                            if (!validator.IsValid)
                            {
                                return;
                            }
                        }
                    }

                    if (!(sender is IButtonControl))
                    {
                        return;
                    }

                    // The builder from this request's CreateChildControls copies the entered
                    // manual scores into the result.
                    this.Builder().SetManualScores();
                    //the recalculate may be done in an event after storing the scores to data.
                    this.CalculateTotalAssessmentScore(this.ExcludeScoreFromTheseQuestions);
                    // Both totals are recalculated without the excluded questions before the host
                    // is notified.
                    this.CalculateTotalCandidateScore(this.ExcludeScoreFromTheseQuestions);

                    var args = new AssessmentResponseEventArgs { IsFinalResponse = true, Result = this.AssessmentResult };
                    this.OnScoreSubmitted(args);

                    // Switching to Result and rebuilding makes the page show the scored result
                    // instead of the editing view.
                    RenderingMode = RenderingMode.Result;
                    CreateChildControls();
                }
            }
            catch(Exception x)
            {
                SYNEMEX.Web.Utility.HandleException(x);
            }
        }

        public virtual void NavMenuChanged(object sender, EventArgs e)
        {
            // Unlike the button handlers, this handler records responses from any sender once
            // validation passes. It returns early only when the sender is not a DropDownList.
            if (RenderingMode != RenderingMode.Preview)
            {
                foreach (IValidator validator in Validators)
                {
                    validator.Validate();
                    if (!validator.IsValid)
                    {
                        return;
                    }
                }
            }

            var ddl = sender as DropDownList;
            if (ddl == null)
            {
                return;
            }

            // Current responses are recorded only when a current item exists. They are sent as
            // non-final before the move.
            if (CurrentAssessmentItem != null)
            {
                if(RenderingMode == RenderingMode.Extend || RenderingMode == RenderingMode.Builder)
                {
                    var submittedAt = DateTime.UtcNow;

                    var assessmentTest = GetAssessmentAsAssessmentTest();

                    if (ItemMode == AssessmentItemMode.OnePage)
                    {
                        AddSubmittedResponsesToAssessmentResult(assessmentTest, CurrentAssessmentItem.Identifier, submittedAt);
                    }
                    else if (ItemMode == AssessmentItemMode.Section)
                    {
                        ((SectionPart)CurrentAssessmentSection).GetAssessmentItemsFlatList().ForEach(i => AddSubmittedResponsesToAssessmentResult(assessmentTest, i.Identifier, submittedAt));
                    }

                    AddDurationResponse(submittedAt);
                    IncrementNumAttemptsResponse();
                    SetCompletionStatusOutcome();

                    AssessmentResult.GetOrAddTestResult(submittedAt);
                }
                
                var args = new AssessmentResponseEventArgs { IsFinalResponse = false };

                if (RenderingMode == RenderingMode.Extend || RenderingMode == RenderingMode.Builder)
                {
                    args.Result = this.AssessmentResult;
                }

                OnResponseSubmitted(args);
                
                TimeInvoked = DateTime.UtcNow;
            }

            // SelectedValue is a test part or section identifier. An unknown value leaves the
            // indices as they were.
            MoveToFirstInPartOrSection(ddl.SelectedValue);
            CreateChildControls();
        }

        public void InteractionLanguageChanged(object sender, EventArgs e)
        {
            //a dropdownlist with the selected language of an interaction has been changed.
            MyControlState[((DropDownList)sender).ID] = ((DropDownList)sender).SelectedValue;

            CreateChildControls();
        }

        internal string GetInteractionLanguage(string interactionDropdownId)
        {
            if (MyControlState.ContainsKey(interactionDropdownId))
            {
                // Returns null when no language has been chosen for that dropdown yet.
                return MyControlState[interactionDropdownId].ToString();
            }
            return null;
        }

        private void MoveToFirstInPartOrSection(string identifier)
        {
            // A matching test part goes to its first item and first section. Otherwise the
            // sections of each part are searched while items are counted. For example, in a part
            // with section A holding 2 items and section B holding 3, identifier "B" gives item
            // index 2 and section index 1.
            var assessmentTest = GetAssessmentAsAssessmentTest();

            int tempAssessmentItemIndex = CurrentAssessmentItemIndex;
            int tempTestPartIndex = CurrentTestPartIndex;
            bool found = false;
            int partWithinAssessmentCount = 0;
            foreach (TestPart testPart in assessmentTest.TestParts)
            {
                if (testPart.Identifier == identifier)
                {
                    CurrentAssessmentItemIndex = 0;
                    CurrentSectionIndex = 0;
                    CurrentTestPartIndex = partWithinAssessmentCount;
                    break;
                }
                else
                {
                    // The item counter restarts for each part, so the index found is relative to
                    // that part. The section counter counts only top-level sections, so a match in
                    // a nested section selects its top-level ancestor's index.
                    _itemWithinPartCount = 0;
                    int sectionWithinPartCount = 0;
                    foreach (AssessmentSection assSection in testPart.AssessmentSections)
                    {
                        found = FindSectionAndSetCurrentItemIndex(identifier, partWithinAssessmentCount, assSection);
                        if (found)
                        {
                            CurrentSectionIndex = sectionWithinPartCount;
                        }
                        sectionWithinPartCount++;
                    }
                    if (found)
                    {
                        break;
                    }
                }
                partWithinAssessmentCount++;
            }
            // When the indices land outside the part or item ranges, the item and part indices are
            // restored. The section index is not restored.
            if (CurrentTestPartIndex >= assessmentTest.TestParts.Count
                || CurrentAssessmentItemIndex >= CurrentTestPart.AssessmentItemCount)
            {
                CurrentAssessmentItemIndex = tempAssessmentItemIndex;
                CurrentTestPartIndex = tempTestPartIndex;
            }
        }

        private bool FindSectionAndSetCurrentItemIndex(string identifier, int partWithinAssessmentCount, AssessmentSection section)
        {   
            // Items are counted in document order. Nested sections are searched depth first, and
            // the search returns true at the first matching section, leaving _itemWithinPartCount
            // at the number of items before it in the part.
            if (section.Identifier == identifier)
            {
                CurrentAssessmentItemIndex = _itemWithinPartCount;
                CurrentTestPartIndex = partWithinAssessmentCount;
                return true;
            }
            foreach (SectionPart sectionPart in section.SectionParts)
            {
                if (sectionPart is AssessmentSection)
                {
                    if (FindSectionAndSetCurrentItemIndex(identifier, partWithinAssessmentCount, (AssessmentSection)sectionPart))
                    {
                        return true;
                    }
                }
                else
                {
                    _itemWithinPartCount++;
                }
            }
            return false;
        }

        private void SetCurrentAssessmentItemIndex(string assessmentItemIdentifier)
        {
            // Finds the item by identifier in each part's flat list and stores its position within
            // that part. An unknown identifier leaves both indices unchanged.
            var assessmentTest = GetAssessmentAsAssessmentTest();

            int tempAssessmentItemIndex = CurrentAssessmentItemIndex;
            int tempTestPartIndex = CurrentTestPartIndex;
            bool found = false;
            int partWithinAssessmentCount = 0;
            foreach (TestPart testPart in assessmentTest.TestParts)
            {
                int itemWithinPartCount = 0;
                foreach (AssessmentItem item in testPart.GetAssessmentItemsFlatList())
                {
                    if (item.Identifier == assessmentItemIdentifier)
                    {
                        CurrentAssessmentItemIndex = itemWithinPartCount;
                        CurrentTestPartIndex = partWithinAssessmentCount;
                        found = true;
                        break;
                    }
                    itemWithinPartCount++;
                }
                if (found)
                {
                    break;
                }
                partWithinAssessmentCount++;
            }
            if (CurrentTestPartIndex >= assessmentTest.TestParts.Count
                || CurrentAssessmentItemIndex >= CurrentTestPart.AssessmentItemCount)
            {
                CurrentAssessmentItemIndex = tempAssessmentItemIndex;
                CurrentTestPartIndex = tempTestPartIndex;
            }

            // The section index is that of the item's top-level section, taken from TopAncestor,
            // or from the item's own section when TopAncestor is null. This keeps Section-mode
            // navigation aligned with the item.
            CurrentSectionIndex = CurrentTestPart.AssessmentSections.IndexOf(CurrentAssessmentItem.ParentAssessmentItemRef.Section.TopAncestor ?? CurrentAssessmentItem.ParentAssessmentItemRef.Section);
            
        }

        public virtual void PreviousItemButtonClicked(object sender, EventArgs e)
        {
            if (RenderingMode != RenderingMode.Preview)
            {
                foreach (IValidator validator in Validators)
                {
                    validator.Validate();
                    if (!validator.IsValid)
                    {
                        return;
                    }
                }
            }

            // Recording works as in NextItemButtonClicked. The response counts as final only in
            // OnePage mode, and the result is attached only in Extend or Builder.
            if (CurrentAssessmentItem != null)
            {
                if (RenderingMode == RenderingMode.Extend || RenderingMode == RenderingMode.Builder)
                {
                    if (!(sender is IButtonControl))
                    {
                        return;
                    }

                    DateTime submittedAt = DateTime.UtcNow;

                    var assessmentTest = GetAssessmentAsAssessmentTest();

                    if (ItemMode == AssessmentItemMode.OnePage)
                    {
                        AddSubmittedResponsesToAssessmentResult(assessmentTest, CurrentAssessmentItem.Identifier, submittedAt);
                    }
                    else if (ItemMode == AssessmentItemMode.Section)
                    {
                        ((SectionPart)CurrentAssessmentSection).GetAssessmentItemsFlatList().ForEach(i => AddSubmittedResponsesToAssessmentResult(assessmentTest, i.Identifier, submittedAt));
                    }

                    AddDurationResponse(submittedAt);
                    IncrementNumAttemptsResponse();
                    SetCompletionStatusOutcome();

                    AssessmentResult.GetOrAddTestResult(submittedAt);
                }

                var args = new AssessmentResponseEventArgs { IsFinalResponse = ItemMode == AssessmentItemMode.OnePage };

                if (RenderingMode == RenderingMode.Extend || RenderingMode == RenderingMode.Builder)
                {
                    args.Result = this.AssessmentResult;
                }

                OnResponseSubmitted(args);

                TimeInvoked = DateTime.UtcNow;
            }

            // OnePage steps back one item and Section steps back one section. Other item modes do
            // not move, though the controls are still rebuilt.
            if (ItemMode == AssessmentItemMode.OnePage)
            {
                DecrementCurrentAssessmentItemIndex();
            }
            else if (ItemMode == AssessmentItemMode.Section)
            {
                DecrementCurrentSectionIndex();
            }

            CreateChildControls();
        }

        public virtual void NextItemButtonClicked(object sender, EventArgs e)
        {
            if (RenderingMode != RenderingMode.Preview)
            {
                foreach (IValidator validator in Validators)
                {
                    validator.Validate();
                    if (!validator.IsValid)
                    {
                        return;
                    }
                }
            }

            if (CurrentAssessmentItem != null)
            {
                if (RenderingMode == RenderingMode.Extend || RenderingMode == RenderingMode.Builder)
                {
                    if (!(sender is IButtonControl))
                    {
                        return;
                    }

                    DateTime submittedAt = DateTime.UtcNow;

                    var assessmentTest = GetAssessmentAsAssessmentTest();

                    if (ItemMode == AssessmentItemMode.OnePage)
                    {
                        AddSubmittedResponsesToAssessmentResult(assessmentTest, CurrentAssessmentItem.Identifier, submittedAt);
                    }
                    else if (ItemMode == AssessmentItemMode.Section)
                    {
                        ((SectionPart)CurrentAssessmentSection).GetAssessmentItemsFlatList().ForEach(i => AddSubmittedResponsesToAssessmentResult(assessmentTest, i.Identifier, submittedAt));
                    }

                    AddDurationResponse(submittedAt);
                    IncrementNumAttemptsResponse();
                    SetCompletionStatusOutcome();

                    AssessmentResult.GetOrAddTestResult(submittedAt);
                }

                // Unlike the Previous handler, the result is attached in every rendering mode,
                // including Preview.
                var args = new AssessmentResponseEventArgs { IsFinalResponse = ItemMode == AssessmentItemMode.OnePage };
                args.Result = this.AssessmentResult;

                OnResponseSubmitted(args);

                TimeInvoked = DateTime.UtcNow;
            }

            // Moves forward by item or by section. At the very end, the increment methods restore
            // the old position, so the same page is shown again.
            if (ItemMode == AssessmentItemMode.OnePage)
            {
                IncrementCurrentAssessmentItemIndex();
            }
            else if (ItemMode == AssessmentItemMode.Section)
            {
                IncrementCurrentSectionIndex();
            }

            CreateChildControls();
        }

        public virtual void SaveButtonClicked(object sender, EventArgs e)
        {
            // Records without navigating and without rebuilding the controls. Outside Extend and
            // Builder it does nothing.
            if (RenderingMode == RenderingMode.Extend || RenderingMode == RenderingMode.Builder)
            {
                if (!(sender is IButtonControl))
                {
                    return;
                }

                var args = ProcessSaveButtonAction();

                OnResponseSaved(args);

                TimeInvoked = DateTime.UtcNow;
            }
        }

        public void SaveProgress()
        {
            // Meant to be called from code rather than a button, so there is no sender check. Like
            // the secondary save, it raises SecondaryResponseSaved, but it does not rebuild the
            // controls.
            if (RenderingMode == RenderingMode.Extend || RenderingMode == RenderingMode.Builder)
            {
                var args = ProcessSaveButtonAction();

                OnSecondaryResponseSaved(args);

                TimeInvoked = DateTime.UtcNow;
            }
        }

        public virtual void SecondarySaveButtonClicked(object sender, EventArgs e)
        {
            if (RenderingMode == RenderingMode.Extend || RenderingMode == RenderingMode.Builder)
            {
                if (!(sender is IButtonControl))
                {
                    return;
                }

                var args = ProcessSaveButtonAction();

                OnSecondaryResponseSaved(args);

                TimeInvoked = DateTime.UtcNow;
            }

            // The rebuild happens in every rendering mode, even when nothing was recorded.
            CreateChildControls();
        }

        private AssessmentResponseEventArgs ProcessSaveButtonAction()
        {
            // Runs the same recording steps as the navigation handlers and returns non-final args
            // carrying the result. It relies on CurrentAssessmentItem and, in Section mode, on
            // CurrentAssessmentSection.
            var submittedAt = DateTime.UtcNow;

            var assessmentTest = GetAssessmentAsAssessmentTest();

            if (ItemMode == AssessmentItemMode.OnePage)
            {
                AddSubmittedResponsesToAssessmentResult(assessmentTest, CurrentAssessmentItem.Identifier, submittedAt);
            }
            else if (ItemMode == AssessmentItemMode.Section)
            {
                ((SectionPart)CurrentAssessmentSection).GetAssessmentItemsFlatList().ForEach(i => AddSubmittedResponsesToAssessmentResult(assessmentTest, i.Identifier, submittedAt));
            }

            AddDurationResponse(submittedAt);
            IncrementNumAttemptsResponse();
            SetCompletionStatusOutcome();

            AssessmentResult.GetOrAddTestResult(submittedAt);

            var args = new AssessmentResponseEventArgs
            {
                IsFinalResponse = false,
                Result = this.AssessmentResult
            };
            return args;
        }

        public void AddSubmittedResponsesToAssessmentResult(AssessmentTest assessmentTest, string assessmentItemIdentifier,
                                                            DateTime submittedAt)
        {
            // Any SCORE values on an existing item result are emptied first. The builder then
            // processes the submitted responses for that item at the given time. When no item
            // result exists yet, nothing is cleared.
            ItemResult itemResult = AssessmentResult.GetItemResult(assessmentItemIdentifier);
            if (itemResult != null)
            {
                OutcomeVariable outcomeVariable = itemResult.GetOutcomeVariable("SCORE");
                if (outcomeVariable != null)
                {
                    outcomeVariable.Values = new List<Value>();
                }
            }

            Builder().ExecuteResponse(submittedAt, assessmentItemIdentifier);
        }

        private void IncrementNumAttemptsResponse()
        {
            // Each recording adds one attempt, so a save followed by Next counts as two.
            GetOrCreateItemResultForCurrentAssessmentItem().IncrementNumAttempts();
        }

        private void SetCompletionStatusOutcome()
        {
            // Sets the completion status outcome to "unknown" on every recording.
            GetOrCreateItemResultForCurrentAssessmentItem().SetCompletionStatusOutcome("unknown");
        }

        private void AddDurationResponse(DateTime submittedAt)
        {
            var itemResult = GetOrCreateItemResultForCurrentAssessmentItem();
            // The duration is the time from display to submission. For example, an item displayed
            // at 10:00:00 and submitted at 10:02:30 adds 2 minutes 30 seconds. Zero is used when
            // no display time is held.
            var duration = new TimeSpan(0);

            if (TimeInvoked != null)
            {
                duration = submittedAt - (DateTime)TimeInvoked;
            }
                
            itemResult.AddDurationResponse(duration);
        }

        private ItemResult GetOrCreateItemResultForCurrentAssessmentItem()
        {
            // Creates the item result for the current item when none exists, so the duration,
            // attempt and completion calls always have one to update.
            return AssessmentResult.GetOrAddItemResult(CurrentAssessmentItem);
        }

        private IBaseBuilder Builder()
        {
            // Returns the builder created by the most recent CreateChildControls, or null before
            // the first build.
            return this._builder;
        }

        private void Builder<T>(Builder<T> builder) where T: Qti
        {
            // The generic constraint lets either the test builder or the item builder be stored in
            // the one field.
            _builder = builder;
        }

        /// <summary>
        /// Create child controls
        /// </summary>
        protected override void CreateChildControls()
        {
            // Every call discards the previous children and builds a new builder. The handlers
            // call this again after changing position, so a postback can build the tree twice.
            this.Controls.Clear();

            if (this.Assessment is AssessmentTest)
            {
                var assessment = (AssessmentTest)this.Assessment;
                var firstItem = assessment.TestParts[0].GetNthAssessmentItem(0);

                Builder(new AssessmentTestBuilder(null, ((AssessmentTest) Assessment), this));
                // Result and edit-score views are added straight to this control. Other modes are
                // wrapped in a div with the class "qti-player".
                if(this.RenderingMode == Qtiv2p1.WebControls.RenderingMode.Result || this.RenderingMode == Qtiv2p1.WebControls.RenderingMode.ResultEditScore
                    || this.RenderingMode == Qtiv2p1.WebControls.RenderingMode.FilteredEditScore)
                {
                    ((IBuilder<AssessmentTest>)Builder()).ControlGenerator.AddControlsToParent(this);
                }
                else
                {
                    var container = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
                    container.Attributes.Add("class", "qti-player");
                    Controls.Add(container);
                    ((IBuilder<AssessmentTest>)Builder()).ControlGenerator.AddControlsToParent(container);
                }
            }
            else if (this.Assessment is AssessmentItem)
            {
                // A single item gets its own builder and is never wrapped in the container div.
                Builder(new AssessmentItemBuilder(null, ((AssessmentItem) Assessment), this));
                ((IBuilder<AssessmentItem>)Builder()).ControlGenerator.AddControlsToParent(this);
            }
            else
            {
                // Any other Qti type is rejected. Assessment loads lazily here if needed.
                throw new NotSupportedException("Type not supported " + Assessment.GetType());
            }
            // Raised only after a successful build. The exception path above skips it.
            OnControlsBuilt(EventArgs.Empty);
        }

        #endregion

        #region Information Accessors

        
        protected bool DecrementCurrentAssessmentItemIndex()
        {
            // At item 0 the position moves to the last item of the previous part. At the first
            // item of the first part nothing changes. For example, part 1 at item 0, after part 0
            // with 4 items, gives part 0 and item 3.
            if (CurrentAssessmentItemIndex == 0)
            {
                if (CurrentTestPartIndex > 0)
                {
                    --CurrentTestPartIndex;
                    CurrentAssessmentItemIndex = CurrentTestPart.AssessmentItemCount - 1;
                }
            }
            else
            {
                --CurrentAssessmentItemIndex;
            }

            // Both indices are at least zero after this method, so the result is true whenever
            // they started non-negative.
            return ((CurrentTestPartIndex >= 0) && (CurrentAssessmentItemIndex >= 0));
        }

        protected bool DecrementCurrentSectionIndex()
        {
            // At section 0 the position moves to the last top-level section of the previous part.
            // At the first section of the first part it stays put.
            if (CurrentSectionIndex == 0)
            {
                if (CurrentTestPartIndex > 0)
                {
                    --CurrentTestPartIndex;
                    CurrentSectionIndex = CurrentTestPart.AssessmentSections.Count - 1;
                }
            }
            else
            {
                --CurrentSectionIndex;
            }

            // The item index is then placed on the first item of the selected section, so
            // CurrentAssessmentItem follows the section.
            MoveToFirstInPartOrSection(CurrentAssessmentSection.Identifier);

            return ((CurrentTestPartIndex >= 0) && (CurrentSectionIndex >= 0));
        }

        protected bool IncrementCurrentAssessmentItemIndex()
        {
            var assessmentTest = GetAssessmentAsAssessmentTest();
            int tempAssessmentItemIndex = CurrentAssessmentItemIndex;
            int tempTestPartIndex = CurrentTestPartIndex;
            // For example, in a part with 3 items, index 2 becomes 3, which is at least 3, so the
            // position moves to the next part at item 0. If there is no next part, or that part
            // has no items, the old position is restored and false is returned.
            if (++CurrentAssessmentItemIndex >= CurrentTestPart.AssessmentItemCount)
            {
                ++CurrentTestPartIndex;
                CurrentAssessmentItemIndex = 0;
            }

            bool valid = (CurrentTestPartIndex < assessmentTest.TestParts.Count)
                         && (CurrentAssessmentItemIndex < CurrentTestPart.AssessmentItemCount);
            if(!valid)
            {
                CurrentAssessmentItemIndex = tempAssessmentItemIndex;
                CurrentTestPartIndex = tempTestPartIndex;
            }

            return valid;
        }

        protected bool IncrementCurrentSectionIndex()
        {
            var assessmentTest = GetAssessmentAsAssessmentTest();

            // The section index and part index are saved here so they can be restored if the move
            // runs past the last part.
            int tempSectionIndex = CurrentSectionIndex;
            int tempTestPartIndex = CurrentTestPartIndex;
            if (++CurrentSectionIndex >= CurrentTestPart.AssessmentSections.Count)//childsection count =5 , current index = 4; 5>=5 test;
            {
                ++CurrentTestPartIndex;
                CurrentSectionIndex = 0;
            }

            bool valid = (CurrentTestPartIndex < assessmentTest.TestParts.Count)
                         && (CurrentSectionIndex < CurrentTestPart.AssessmentSections.Count);

            if (!valid)
            {
                CurrentSectionIndex = tempSectionIndex;
                CurrentTestPartIndex = tempTestPartIndex;
            }

            // This runs even when the move was invalid and the position restored, so the item
            // index is reset to the first item of the current section either way.
            MoveToFirstInPartOrSection(CurrentAssessmentSection.Identifier);

            return valid;
        }

        /// <summary>
        /// Gets current assessment item for result
        /// </summary>
        public AssessmentItem CurrentAssessmentItem
        {
            get {
                // When the empty-section flag is set, this returns null. Otherwise it returns the
                // item at the current index within the current part.
                if (_displayingEmptySection == true)
                {
                    return null;
                }
                return CurrentTestPart.GetNthAssessmentItem(CurrentAssessmentItemIndex);
            }
        }

        /// <summary>
        /// Gets the item section
        /// </summary>
        public AssessmentSection CurrentAssessmentSection
        {
            // Indexes only the top-level sections of the current part.
            get { return CurrentTestPart.AssessmentSections[CurrentSectionIndex]; }
        }

        /// <summary>
        /// Written only by EnsureCurrentAssessmentItem.
        /// </summary>
        private bool _displayingEmptySection = false;

        public bool DisplayingEmptySection
        {
            get { return _displayingEmptySection; }
        }

        /// <summary>
        ///  Increment or decrement until current assessment part has a valid current assessment item (index is not -1)
        /// </summary>
        public void EnsureCurrentAssessmentItem()
        {
            // Clamps the part index into range and throws when the test has no parts. A negative
            // item index becomes 0.
            var assessmentTest = GetAssessmentAsAssessmentTest();

            // Move next (or start at zero)
            if (CurrentTestPartIndex < 0)
            {
                CurrentTestPartIndex = 0;
            }
            else if (CurrentTestPartIndex >= assessmentTest.TestParts.Count)
            {
                if (assessmentTest.TestParts.Count > 0)
                {
                    CurrentTestPartIndex = assessmentTest.TestParts.Count - 1;
                }
                else
                {
                    throw new QtiException("No parts found in assessment");
                }
            }
            if (CurrentAssessmentItemIndex < 0)
            {
                CurrentAssessmentItemIndex = 0;
            }

            _displayingEmptySection = false;

            // Ensure at a valid test part
            if (CurrentAssessmentItemIndex >= CurrentTestPart.AssessmentItemCount)
            {
                int tempTestPartIndex = CurrentTestPartIndex;
                bool valid = false;

                // Look forward until we find one with at least one item
                while (CurrentTestPartIndex < assessmentTest.TestParts.Count - 1)
                {
                    ++CurrentTestPartIndex;
                    if (CurrentTestPart.AssessmentItemCount == 0)
                    {
                        CurrentAssessmentItemIndex = 0;
                        _displayingEmptySection = true;
                    }
                    if (CurrentTestPart.AssessmentItemCount > 0)
                    {
                        CurrentAssessmentItemIndex = 0;
                        _displayingEmptySection = false;
                        valid = true;
                        break;
                    }
                }

                if (!valid)
                {
                    // None found to go forward to, look back
                    CurrentTestPartIndex = tempTestPartIndex;
                    while (CurrentTestPartIndex > 0)
                    {
                        --CurrentTestPartIndex;

                        if (CurrentTestPart.AssessmentItemCount > 0)
                        {
                            CurrentAssessmentItemIndex = CurrentTestPart.AssessmentItemCount - 1;
                            _displayingEmptySection = false;
                            valid = true;
                            break;
                        }
                    }
                }

                // Throws only when no part other than the starting one has any item.
                if (!valid)
                {
                    throw new QtiException("No assessment items found in assessment");
                }
            }
        }

        /// <summary>
        /// Gets the current test part
        /// </summary>
        public TestPart CurrentTestPart
        {
            // Throws for a single assessment item, because GetAssessmentAsAssessmentTest requires
            // a test.
            get { return GetAssessmentAsAssessmentTest().TestParts[CurrentTestPartIndex]; }
        }

        /// <summary>
        /// Gets the current section part
        /// </summary>
        protected SectionPart CurrentSectionPart
        {
            // Depends on CurrentAssessmentItem, so it reflects the part and item indices.
            get { return CurrentTestPart.GetSectionPartForAssessmentItem(CurrentAssessmentItem); }
        }

        /// <summary>
        /// Gets the percentage complete out of 100.
        /// There are 2 sections on the page, 1 part per section, 2 items per part. 1 part has 1 interaction, the other 3.
        /// The percent complete would go from 0/7% to 7/7%, 7 being the number of interactions in total.
        /// </summary>        
        public int PercentComplete
        {
            get
            {
                int percent = 0;
                int noOfInteractionsComplete = 0;
                int noOfInteractionsInAssessment = 0;
                if (AssessmentResult != null)
                {
                    var assessmentTest = GetAssessmentAsAssessmentTest();
                    List<AssessmentItem> items = assessmentTest.GetAssessmentItemsFlatList();
                    // The code counts items that have at least one interaction. An item counts as
                    // complete only when all of its interactions are, and items without
                    // interactions are ignored.
                    foreach (var i in items)
                    {
                        var interactions = i.GetInteractionsFlatList();
                        if (interactions.Count() > 0)
                        {
                            noOfInteractionsInAssessment++;
                            bool isNotComplete = false;
                            foreach (Interaction interaction in interactions)
                            {
                                if (!interaction.IsMyResultComplete(i.Identifier, AssessmentResult))
                                {
                                    isNotComplete = true;
                                    break;
                                }
                            }
                            if (!isNotComplete)
                            {
                                noOfInteractionsComplete++;
                            }
                        }
                    }
                    if (noOfInteractionsInAssessment > 0)
                    {
                        try
                        {
                            // The cast truncates. For example, 2 of 3 gives 66, and 3 of 4 gives
                            // 75. The division is guarded by the count check above, so the result
                            // stays between 0 and 100.
                            percent = (int)((noOfInteractionsComplete / (float)noOfInteractionsInAssessment) * 100);
                        }
                        catch (Exception)
                        {
                            percent = 0;
                        }
                    }
                }
                return percent;
            }
        }

        /// <summary>
        /// Returns true if all mandatory actions have performed some operation on the item(s) they relate to
        /// </summary>
        public bool MandatoryComplete
        {
            get
            {
                // For a single item, the test argument is null, and the outcome then depends on
                // CheckAllMandatoryResponsesMade.
                return AssessmentResult.CheckAllMandatoryResponsesMade(this.QuestionActions, Assessment as AssessmentTest);
            }
        }

        #endregion

        /// <summary>
        /// gets the unresolved assessment test
        /// </summary>
        public override Qti Assessment => ProtectedAssessment ?? (ProtectedAssessment = GetProperAssessment());

        private Qti GetProperAssessment()
        {
            // A content package is required before Assessment can be read.
            if(ContentPackage == null)
            {
                throw new Exception("Content package not specified.");
            }
            string queryType = null;
            string id = null;
            if (!string.IsNullOrEmpty(ResourcePreviewUrlFormat))
            {
                queryType = HttpUtility.ParseQueryString(new Uri(ResourcePreviewUrlFormat.StartsWith("http:") || ResourcePreviewUrlFormat.StartsWith("https:") ? ResourcePreviewUrlFormat : "http://" + ResourcePreviewUrlFormat).Query).Get("qtiType");
                id = HttpUtility.ParseQueryString(new Uri(ResourcePreviewUrlFormat.StartsWith("http:") || ResourcePreviewUrlFormat.StartsWith("https:") ? ResourcePreviewUrlFormat : "http://" + ResourcePreviewUrlFormat).Query).Get("id");
            }
            
            if (queryType == "q")
            {
                var items = ContentPackage.AssessmentItems;
                if (items.Count == 0)
                {
                    throw new QtiRenderingException("Content package does not contain any assessment items.");
                }

                #region Set AssessmentItemIdentifier if not already set
                // With exactly one item in the package, any id from the URL is ignored and that
                // item is used. With several items, the id must be given and present.
                if (items.Keys.Count == 1)
                {
                    id = items.Keys.ElementAt(0);
                }
                else
                {
                    if (string.IsNullOrEmpty(id))
                    {
                        throw new QtiRenderingException("Must specify which assessment item if there is more than one.");
                    }

                    if (!items.ContainsKey(id))
                    {
                        throw new QtiRenderingException(string.Format("Specified assessment item '{0}' not found in content package", id));
                    }
                }

                #endregion
                return ContentPackage.GetAssessmentItemByIdentifier(id);
            }

            var tests = ContentPackage.AssessmentTests;
            if (tests.Count == 0)
            {
                throw new Exception("Content package does not contain any assessment tests.");
            }

            #region Set AssessmentTestIdentifier if not already set
            // With several tests, an identifier must already be set. With exactly one test, it is
            // overwritten with that test's key.
            if(tests.Keys.Count > 1)
            {
                if (AssessmentTestIdentifier == null)
                {
                    throw new Exception("Must specify which assessment test if there is more than 1.");
                }
            }
            else
            {
                AssessmentTestIdentifier = tests.Keys.ElementAt(0);
            }

            #endregion

            #region set the file path
            string href = ((SYNEMEX.Qtiv2p1.Ims.ContentPackage)ContentPackage).GetManifestResourceHrefFromIdentifier(AssessmentTestIdentifier);
            string path = string.Empty;
            // The path is the part of the manifest href before the last '/'. For example,
            // "tests/t1.xml" gives "tests", and an href without a slash gives an empty path.
            if (href.IndexOf('/') >= 0)
            {
                path = href.Substring(0, href.LastIndexOf('/'));
            }
            #endregion
            // The field is assigned here as well as by the property, and the test is built with
            // the current result and question actions.
            ProtectedAssessment = new AssessmentTest(tests[AssessmentTestIdentifier].DocumentElement, ContentPackage, path, AssessmentResult, QuestionActions);

            // Selection and shuffling run at most once. They are skipped when already done, and in
            // modes other than Preview and Builder the loaded order is kept.
            if (ProtectedAssessment.ElementsHaveBeenSelectedOrShuffled) return ProtectedAssessment;
            if (_renderingMode != RenderingMode.Preview && _renderingMode != RenderingMode.Builder) return ProtectedAssessment;
            ((AssessmentTest)ProtectedAssessment).DoSelectionAndShuffle(AssessmentResult);
            return ProtectedAssessment;
        }
        

        protected void SetVisibilityOfControls()
        {
            // Nothing is hidden for single items, for OnePage or Section mode, or for the result
            // and edit-score views, which all show the full tree.
            if (ItemMode == AssessmentItemMode.OnePage || ItemMode == AssessmentItemMode.Section
                || ((RenderingMode == RenderingMode.Result || RenderingMode == RenderingMode.ResultEditScore || RenderingMode == RenderingMode.FilteredEditScore)
                    || !(Assessment is AssessmentTest)))
            {
                return;//if displaying one page or a section at a time mode, and we are in result or edit score modes we need the full view 
            }

            // Everything is shown first, because visibility from the previous item would otherwise
            // persist, and then everything except the current item is hidden.
            ShowAllControlsInTree(this);
            HideAssessmentElementControlsExcept(CurrentAssessmentItem, this);
        }

        private static void ShowAllControlsInTree(Control rootControl)
        {
            // Sets Visible on every control in the subtree, depth first.
            rootControl.Visible = true;
            foreach (Control control in rootControl.Controls)
            {
                ShowAllControlsInTree(control);
            }
        }

        private static bool HideAssessmentElementControlsExcept(AssessmentItem visibleAssessmentItem, Control rootControl)
        {

            bool rootOrChildVisible = false;
            var containerControl = rootControl as AssessmentElementContainerControl;

            // A container for an assessment item is shown only when it belongs to the visible
            // item, and its children are not visited. Other containers are hidden when no
            // descendant stays visible.
            if (containerControl != null && containerControl.ContainsQtiType<AssessmentItem>())
            {
                containerControl.Visible = (visibleAssessmentItem != null) && (containerControl.QtiElementIdentifier == visibleAssessmentItem.Identifier);

                rootOrChildVisible = containerControl.Visible;
            }
            else
            {
                foreach (Control control in rootControl.Controls)
                {
                    // The recursive call comes before the OR, so every child is visited even after
                    // a visible one has been found.
                    rootOrChildVisible = HideAssessmentElementControlsExcept(visibleAssessmentItem, control) || rootOrChildVisible;
                }
            }

            if (!rootOrChildVisible && containerControl != null)
            {
                containerControl.Visible = false;
            }

            return rootOrChildVisible;
        }

        protected AssessmentTest GetAssessmentAsAssessmentTest()
        {
            // Throws for a single assessment item. Every navigation helper relies on this check.
            var assessmentTest = Assessment as AssessmentTest;
            if (assessmentTest == null)
            {
                throw new Exception("Assessment is not an assessment test");
            }

            return assessmentTest;
        }
        
        protected override void OnPreRender(EventArgs e)
        {
            // Runs after the event handlers have rebuilt the controls, so visibility reflects the
            // final position for this request.
            base.OnPreRender(e);
            SetVisibilityOfControls();
        }

        public void RefreshScoresInResult()
        {
            // Recalculates both totals without the excluded questions and discards the returned
            // values.
            this.CalculateTotalAssessmentScore(this.ExcludeScoreFromTheseQuestions);
            this.CalculateTotalCandidateScore(this.ExcludeScoreFromTheseQuestions);        
        }

        /// <summary>
        /// work out the score for the the test after allowing any changes to item scores from rubric targets.  Test score is not
        /// otherwise recalculated if rubric targets (e.g. increase_item_score) are manipulated or a rubric is not used for calculation.
        /// </summary>
        /// <param name="excludedQuestions">List of question IDs whose assessment item scores should not be included in the assessment test totals.</param>
        public float CalculateTotalCandidateScore(List<Guid> excludedQuestions)
        {
            // Returns 0 when no result is set.
            if (AssessmentResult == null) return 0f;
            float totalCandidateScore = AssessmentResult.CalculateTotalCandidateScoreWithExceptions(excludedQuestions, false);
            return totalCandidateScore;
        }

        public double CalculateTotalAssessmentScore(List<Guid> excludedQuestions)
        {
            if (AssessmentResult == null) return 0;
            // Returns 0 for a single item, because only tests have an assessment total here.
            if (!(Assessment is AssessmentTest)) return 0;
            double totalAssessmentScore = AssessmentResult.CalculateTotalAssessmentScoreWithExceptions((AssessmentTest)Assessment, excludedQuestions, false);

            return totalAssessmentScore;
        }

        #region Custom Properties
        /// <summary>
        /// Text to be displayed when the final item within an allocated assessment is reached.
        /// </summary>
        public string FinishTitle { get; set; }
        #endregion

        /// <summary>
        /// Delegate types for host-supplied grade and group lookups that return ID-to-name
        /// dictionaries.
        /// </summary>
        [Bindable(true), Browsable(true)
         , Category("Settings")
         , DefaultValue(false)
         , Description("Method to be used to retrieve grade lists for this assessment.  Must return a dictionary of IDs and names.")
         ]
        public delegate Dictionary<string, string> GetGradesForType(Guid gradeType);

        [Bindable(true), Browsable(true)
         , Category("Settings")
         , DefaultValue(false)
         , Description("Method to be used to retrieve group lists for this assessment.  Must return a dictionary of IDs and names.")
         ]
        public delegate Dictionary<string, string> GetGroupsForType(Guid groupType);

        /// <summary>
        /// The signature that GetResultTableMethod must match. It takes result IDs, an item
        /// identifier and interaction identifiers, and returns a DataTable.
        /// </summary>
        public delegate DataTable GetResultTableForInteraction(List<int> resultIds, string itemIdentifier, string[] interactionIdentifiers);

        /// <summary>
        /// Gets or sets the assessment result
        /// </summary>
        public override AssessmentResult AssessmentResult
        {
            get
            {
                // Creates an empty result on first read, so the getter never returns null.
                // Assigning null makes the next read create a new one.
                return _assessmentResult ?? (_assessmentResult = new AssessmentResult());
            }
            set
            {
                _assessmentResult = value;
            }
        }

        /// <summary>
        /// Gets the collection of validators for this page.
        /// </summary>
        /// <returns>Collection of all validators.</returns>
        public ValidatorCollection Validators { get; internal set; }
    }
}
