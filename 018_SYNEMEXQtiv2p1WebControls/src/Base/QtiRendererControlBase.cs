using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Ims;
using System.IO;
using SYNEMEX.Qtiv2p1.WebControls.Properties;
using SYNEMEX.Compression.Zip;
using System.ComponentModel;

namespace SYNEMEX.Qtiv2p1.WebControls.Base {
    /// <summary>
    /// Base class for QTI renderer/designer web controls.
    ///</summary>
    public abstract class QtiRendererControlBase : CompositeControl, IQtiRendererControl {

        #region delegates

        public delegate DateTime DateTimeMethod(DateTime value);
        public delegate string GetGradeName(Guid gradeId);
        public delegate Dictionary<string, string> GetGradesForType(Guid gradeType);
        public delegate string GetGroupName(Guid groupId);
        public delegate Dictionary<string, string> GetGroupsForType(Guid groupType);
        public delegate string GetPlacementDetails(string guids);
        public delegate Dictionary<string, string> GetPlacementsForUser();
        /// <summary>
        /// Only sectionId is required. The remaining parameters narrow the lookup down to a
        /// question, interaction or option.
        /// </summary>
        public delegate string GetTranslatedText(string sectionId, string textType = null, Guid? questionId = null, string interactionId = null, string optionId = null);
        public delegate Dictionary<string, string> GetTranslationDictionaryForResponseItem(Guid questionId, string interactionId);
        public delegate Dictionary<string, string> GetTranslationDictionaryForType(string textType, Guid? questionId = null);

        #endregion delegates

        #region private properties

        private IContentPackageable _packageable;
        /// <summary>
        /// Derived renderers assign this field, and it is exposed read-only through
        /// AssessmentScore.
        /// </summary>
        protected AssessmentScore _assessmentScore; //containing object needs to perform the scoring
        private GetGroupsForType _getGroupsMethod; //containing object needs to supply these methods if there's a need
        private GetPlacementsForUser _getplacementsMethod;
        private GetPlacementDetails _getplacementDetailsMethod;
        private GetGroupName _getGroupNameMethod;
        private GetGradesForType _getGradesMethod;
        private GetGradeName _getGradeNameMethod;
        private DateTimeMethod _toLocalDateTimeMethod;
        private GetTranslatedText _getTranslatedTextMethod;
        private GetTranslationDictionaryForType _getTranslationDictionaryForTypeMethod;
        private GetTranslationDictionaryForResponseItem _getTranslationDictionaryForResponseItemMethod;
        private ZipFile _cpFile;
        private string _cpPath;
        private Stream _cpStream;
        private bool _showCorrectAnswerInPreview;
        private string _systemResultIdentifier;
        private string _dateFormat;
        private string _javascriptDateFormat;
        private bool _imagesAsDataUri;
        private string _logoutUrl;
        private bool _dateTimeResponseInline;
        private bool _copyFileUploadResponsesAtEnd;
        /// <summary>
        /// Scrolling is the only option that defaults to true. All the other flags start false.
        /// </summary>
        private bool _allowScroll = true;
        private string _noResponseScoreMessage = "This question cannot be marked as the student did not interact with it.";

        #endregion private properties

        #region protected/public properties

        public abstract Qti Assessment { get; }
        public abstract AssessmentResult AssessmentResult { get; set; }

        ///<summary>
        /// The <see cref="RenderingMode" /> for the control.
        ///</summary>
        public abstract RenderingMode RenderingMode { get; set; }

        /// <summary>
        /// Default is <see cref="ManualMarkingMode.Disabled"/>.
        /// </summary>
        public abstract ManualMarkingMode ManualMarkingMode { get; set; }

        /// <summary>
        /// Default is <see cref="AccessMode.Candidate"/>.
        /// </summary>
        public abstract AccessMode AccessMode { get; set; }

        /// <summary>
        /// Default is <see cref="AssessmentItemMode.NavigationMode"/>.
        /// </summary>
        public abstract AssessmentItemMode ItemMode { get; set; }

        /// <summary>
        /// When <c>true</c>, disables completing an <see cref="AssessmentSection"/> when 
        /// <see cref="AssessmentSection.Responses"/> are incomplete.
        /// </summary>
        public abstract bool EnforceMarkAll { get; set; }

        /// <summary>
        /// Control state is only saved and restored for controls registered with the page, and
        /// registration has to happen during init. Without this call the navigation indexes in
        /// MyControlState would reset to zero on every postback.
        /// </summary>
        protected override void OnInit(EventArgs e) {
            base.OnInit(e);
            Page.RegisterRequiresControlState(this);
        }

        /// <summary>
        /// The whole dictionary is handed to the page as control state, so every value stored in it
        /// must be serializable by the page state formatter.
        /// </summary>
        protected override object SaveControlState() {
            return MyControlState;
        }

        /// <summary>
        /// This assumes the saved state is always the dictionary from SaveControlState. It replaces
        /// the field-initialized dictionary, so any entries added before this point are lost.
        /// </summary>
        protected override void LoadControlState(object savedState) {
            MyControlState = (Dictionary<string, object>)savedState;
        }

        /// <summary>
        /// Method to be used to retrieve group lists for this assessment.  Must return a dictionary of IDs and names.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [DefaultValue(false)]
        [Description("Method to be used to retrieve group lists for this assessment.  Must return a dictionary of IDs and names.")]
        public GetGroupsForType GetGroupsForTypeMethod {
            get { return _getGroupsMethod; }
            set { _getGroupsMethod = value; }
        }

        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [DefaultValue(false)]
        [Description("Method to be used to retrieve placement lists for this assessment.  Must return a dictionary of IDs and names.")]
        public GetPlacementDetails GetPlacementDetailsMethod {
            get { return _getplacementDetailsMethod; }
            set { _getplacementDetailsMethod = value; }
        }

        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [DefaultValue(false)]
        [Description("Method to be used to retrieve placement lists for this assessment.  Must return a dictionary of IDs and names.")]
        public GetPlacementsForUser GetPlacementsForUserMethod {
            get { return _getplacementsMethod; }
            set { _getplacementsMethod = value; }
        }

        /// <summary>
        /// Method to be used to retrieve a group name, given the ID.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [DefaultValue(false)]
        [Description("Method to be used to retrieve a group name, given the ID.")]
        public GetGroupName GetGroupNameMethod {
            get { return _getGroupNameMethod; }
            set { _getGroupNameMethod = value; }
        }

        /// <summary>
        /// Method to be used to retrieve grade lists for this assessment.  Must return a dictionary of IDs and names.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [DefaultValue(false)]
        [Description("Method to be used to retrieve grade lists for this assessment.  Must return a dictionary of IDs and names.")]
        public GetGradesForType GetGradesForTypeMethod {
            get { return _getGradesMethod; }
            set { _getGradesMethod = value; }
        }

        /// <summary>
        /// Method to be used to retrieve a grade name, given the ID.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [DefaultValue(false)]
        [Description("Method to be used to retrieve a grade name, given the ID.")]
        public GetGradeName GetGradeNameMethod {
            get { return _getGradeNameMethod; }
            set { _getGradeNameMethod = value; }
        }

        public GetTranslatedText GetTranslatedTextMethod {
            get { return _getTranslatedTextMethod; }
            set { _getTranslatedTextMethod = value; }
        }

        public GetTranslationDictionaryForType GetTranslationDictionaryForTypeMethod {
            get { return _getTranslationDictionaryForTypeMethod; }
            set { _getTranslationDictionaryForTypeMethod = value; }
        }

        public GetTranslationDictionaryForResponseItem GetTranslationDictionaryForResponseItemMethod {
            get { return _getTranslationDictionaryForResponseItemMethod; }
            set { _getTranslationDictionaryForResponseItemMethod = value; }
        }

        /// <summary>
        /// Method to be used to retrieve local datetime
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [DefaultValue(false)]
        [Description("Method to be used to retrieve local datetime")]
        public DateTimeMethod ToLocalDateTimeMethod {
            get { return _toLocalDateTimeMethod; }
            set { _toLocalDateTimeMethod = value; }
        }

        /// <summary>
        /// Date format to be used (.Net conventions)
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [Description("Date format to be used (.Net conventions)")]
        public string DateFormat {
            get { return _dateFormat; }
            set { _dateFormat = value; }
        }

        /// <summary>
        /// Date format to be used (javascript conventions)
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [Description("Date format to be used (javascript conventions)")]
        public string JavascriptDateFormat {
            get { return _javascriptDateFormat; }
            set { _javascriptDateFormat = value; }
        }

        public bool DateTimeResponseInline {
            get { return _dateTimeResponseInline; }
            set { _dateTimeResponseInline = value; }
        }

        public bool CopyFileUploadResponsesAtEndInSinglePageResultMode {
            get { return _copyFileUploadResponsesAtEnd; }
            set { _copyFileUploadResponsesAtEnd = value; }
        }

        public bool AllowScrolling {
            get { return _allowScroll; }
            set { _allowScroll = value; }
        }

        /// <summary>
        /// If outcomes indicate any of the feedback show in response, used to enable/disable showing the 
        /// correct answer on the form
        /// </summary>
        public bool ShowCorrectAnswerInPreview {
            get { return _showCorrectAnswerInPreview; }
            set { _showCorrectAnswerInPreview = value; }
        }

        /// <summary>
        /// Message indicating that a user is missing responses, such that score can't be computed.
        /// </summary>
        public string NoResponseScoreMessage {
            get { return _noResponseScoreMessage; }
            set { _noResponseScoreMessage = value; }
        }

        /// <summary>
        /// Identifier of the session or test attempt being rendered.
        /// </summary>
        public string SystemResultIdentifier {
            // A non-empty SourcedId on the result context takes precedence. It is copied into the
            // field and overwrites any value assigned through the setter. Otherwise the last
            // assigned value, possibly null, is returned.
            get {
                if (AssessmentResult != null && AssessmentResult.Context != null &&
                    !string.IsNullOrEmpty(AssessmentResult.Context.SourcedId)) {
                    _systemResultIdentifier = AssessmentResult.Context.SourcedId;
                }
                return _systemResultIdentifier;
            }
            set { _systemResultIdentifier = value; }
        }

        /// <summary>
        /// Score for the assessment attempt;
        /// </summary>
        public AssessmentScore AssessmentScore {
            get { return _assessmentScore; }
        }

        /// <summary>
        /// When <c>true</c>, save button appears on the bottom of the current AssessmentItem.
        /// </summary>
        public bool ShowSaveButton { get; set; }

        /// <summary>
        /// Button label text for the bottom save button, when <see cref="ShowSaveButton"/> is true.
        /// </summary>
        public string SaveButtonText { get; set; }

        /// <summary>
        /// When <c>true</c>, an additional save button (secondary) will appear on the bottom of the current AssessmentItem.
        /// </summary>
        public bool ShowSecondarySaveButton { get; set; }

        /// <summary>
        /// Button label text for the secondary bottom save button, when <see cref="ShowSecondarySaveButton"/> is true.
        /// </summary>
        public string SecondarySaveButtonText { get; set; }

        public static string ValidatorCssClass { get { return "renderer-validation-error"; } }

        protected Dictionary<string, object> MyControlState = new Dictionary<string, object>();

        /// <summary>
        /// This is the zero-based position of the current test part, kept in control state so it
        /// survives postbacks. If it has never been set, reading it stores 0 and returns 0.
        /// </summary>
        protected int CurrentTestPartIndex {
            get {
                if (!MyControlState.ContainsKey("CurrentTestPartIndex"))
                    MyControlState.Add("CurrentTestPartIndex", 0);
                return (int)MyControlState["CurrentTestPartIndex"];
            }
            set {
                if (MyControlState.ContainsKey("CurrentTestPartIndex"))
                    MyControlState["CurrentTestPartIndex"] = value;
                else MyControlState.Add("CurrentTestPartIndex", value);
            }
        }

        /// <summary>
        /// This is the zero-based position of the current assessment item, with the same lazy
        /// default of 0 as the other navigation indexes.
        /// </summary>
        protected int CurrentAssessmentItemIndex {
            get {
                if (!MyControlState.ContainsKey("CurrentAssessmentItemIndex"))
                    MyControlState.Add("CurrentAssessmentItemIndex", 0);
                return (int)MyControlState["CurrentAssessmentItemIndex"];
            }
            set {
                if (MyControlState.ContainsKey("CurrentAssessmentItemIndex"))
                    MyControlState["CurrentAssessmentItemIndex"] = value;
                else MyControlState.Add("CurrentAssessmentItemIndex", value);
            }
        }

        /// <summary>
        /// The current section index of the assessment package being rendered.
        /// </summary>
        protected int CurrentSectionIndex {
            // If it has never been set, reading it stores 0 and returns 0.
            get {
                if (!MyControlState.ContainsKey("CurrentSectionIndex"))
                    MyControlState.Add("CurrentSectionIndex", 0);
                return (int)MyControlState["CurrentSectionIndex"];
            }
            set {
                if (MyControlState.ContainsKey("CurrentSectionIndex"))
                    MyControlState["CurrentSectionIndex"] = value;
                else MyControlState.Add("CurrentSectionIndex", value);
            }
        }

        protected ContentPackage ContentPackage { get; set; }

        /// <summary>
        /// Assigning this rebuilds ContentPackage straight away from the new source, and assigning
        /// null clears it. The previous ContentPackage is not disposed here.
        /// </summary>
        public IContentPackageable ContentPackageable {
            get { return _packageable; }
            set {
                _packageable = value;
                ContentPackage = _packageable == null ? null : _packageable.GetContentPackage();
            }
        }

        /// <summary>
        /// <see cref="ZipFile"/> object for the content package to be previewed.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [Description("ZipFile object for the content package to be previewed.")]
        [Localizable(true)]
        public ZipFile ContentPackageFile {
            get { return _cpFile; }
            //just setting the zipfile only retrieves the metadata for efficiency, so set the ContentPackage object too.
            set {
                _cpFile = value;
                SetContentPackageFromZipFile();
            }
        }

        /// <summary>
        /// This replaces any package previously built from a path, stream or packageable object, so
        /// the last content package setter to run wins.
        /// </summary>
        private void SetContentPackageFromZipFile() {
            this.ContentPackage = new ContentPackage(_cpFile);
        }

        /// <summary>
        /// Full or virtual path for the content package to be previewed.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [Description("Full or virtual path for the content package to be previewed.")]
        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Localizable(false)]
        [UrlProperty("*.zip")]
        public string ContentPackagePath {
            get { return _cpPath; }
            set {
                _cpPath = value;
                SetContentPackageFromPath();
            }
        }

        /// <summary>
        /// The path is checked with File.Exists as given, so a virtual path has to be mapped to a
        /// physical one before it is assigned. A missing file throws, and no package is built.
        /// </summary>
        private void SetContentPackageFromPath() {
            var path = _cpPath;

            if (!File.Exists(path)) {
                throw new Exception(string.Format(Resources.ExceptionMessageContentPackageNotFoundFmt, _cpPath));
            }
            this.ContentPackage = new ContentPackage(path);
        }

        /// <summary>
        /// Stream for the content package to be previewed.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [Description("Stream for the content package to be previewed.")]
        [Localizable(true)]
        public Stream ContentPackageStream {
            get { return _cpStream; }
            set {
                _cpStream = value;
                SetContentPackageFromStream();
            }
        }

        /// <summary>
        /// The stream is read as a zip archive at assignment time, so it must be readable and
        /// positioned at the start of the archive. A null or non-zip stream fails here, in the
        /// setter.
        /// </summary>
        private void SetContentPackageFromStream() {
            this.ContentPackage = new ContentPackage(ZipFile.Read(_cpStream));
        }

        #endregion protected/public properties        

        #region child controls
        /// <summary>
        /// Adds all child controls, both from code and .aspx file templates, if present.  Builds from <see cref="ContentPackage"/> 
        /// </summary>
        protected override void CreateChildControls() {         
                       
            // Clearing first makes a rebuild idempotent, so repeated calls do not stack duplicate
            // controls. Only a test or a single item produces children. Any other Assessment type
            // leaves the control empty.
            Controls.Clear();

            //build from an assessment test
            if (Assessment is AssessmentTest) {
                // The builders take this control as their renderer and read its settings and
                // navigation indexes while building. Those settings must therefore be in place
                // before child controls are created.
                var assessmentTestBuilder = new AssessmentTestBuilder(null, (AssessmentTest)Assessment, this);
                assessmentTestBuilder.ControlGenerator.AddControlsToParent(this);
            }
            //build from a assessment item
            else if (Assessment is AssessmentItem) {
                var assessmentItemBuilder = new AssessmentItemBuilder(null, (AssessmentItem)Assessment, this);
                assessmentItemBuilder.ControlGenerator.AddControlsToParent(this);
            }
        }

        /// <summary>
        /// Any access to Controls outside design mode builds the children on demand. This means
        /// Assessment, and through it the content package, is resolved on first access. Its
        /// exceptions surface here.
        /// </summary>
        public override ControlCollection Controls {
            get {
                if (!DesignMode)
                    EnsureChildControls();
                return base.Controls;
            }
        }

        /// <summary>
        /// Only the contents are rendered, skipping the outer tag that CompositeControl would
        /// otherwise write around the children.
        /// </summary>
        protected override void Render(HtmlTextWriter writer) {
            RenderContents(writer);
        }

        #endregion child controls

        #region IDispose

        /// <summary>
        /// The content package is disposed and released with the control, so one package instance
        /// must not be shared between controls that outlive each other.
        /// </summary>
        public override void Dispose() {
            base.Dispose();
            if (ContentPackage != null) {
                ContentPackage.Dispose();
                ContentPackage = null;
            }
        }

        #endregion

        /// <summary>
        /// This returns the identifier of the nearest enclosing assessment item container, or null
        /// when the control is not inside one.
        /// </summary>
        internal static string GetCurrentAssessmentItemIdentifierFromControl(Control parent) {
            AssessmentElementContainerControl parentControl = AssessmentElementContainerControl.GetQtiElementContainerControl<AssessmentItem>(parent);
            if (parentControl == null)
                return null;
            return parentControl.QtiElementIdentifier;
        }

        #region Preview Properties

        /// <summary>
        /// URL format for sending previewing a resource resource.
        /// </summary>
        public string ResourcePreviewUrlFormat { get; set; }

        /// <summary>
        /// URL format for retrieving a result resource.
        /// </summary>
        public string ResultResourceUrlFormat { get; set; }

        public string DefaultDownloadHandlerUrl { get; set; }

        public string AlternateDownloadHandlerUrl { get; set; }

        public string InlineResultResourceUrlFormat { get; set; }


        /// <summary>
        /// Suppress (don't display) score information if true
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [Description("Suppress (don't display) score information if true")]
        [Localizable(false)]
        public bool SuppressScores {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// When <c>true</c>, scaled images <c>img</c> will be rendered inline,
        /// as base64-encoded data URIs. <seealso cref="https://en.wikipedia.org/wiki/Data_URI_scheme"/>
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [Description("Use a data uri for displaying images")]
        public bool EmbedImagesAsDataUri {
            get { return _imagesAsDataUri; }
            set { _imagesAsDataUri = value; }
        }

        /// <summary>
        /// Url to redirect to if authentication is required (usually for image anti-hotlinking)
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("Settings")]
        [Description("Url to redirect to if authentication is required")]
        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Localizable(false)]
        [UrlProperty("*.zip")]
        public string LogoutUrl {
            get { return _logoutUrl; }
            set { _logoutUrl = value; }
        }
    }
}
