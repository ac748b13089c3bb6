/*
 * An ASP.NET server control that builds a filter form and, when Report is clicked, renders one
 * table row per selected learning item showing how many users match the chosen completion
 * statuses. The form holds a last-activity date range, an optional user-filter template,
 * completion statuses and a learning list. CreateChildControls builds every child into fields that
 * BindLearningList and ReportButtonClicked read later, so child controls must exist before either
 * runs. The users come from the GettingUsers handler if one is attached, or from User.GetAll
 * otherwise, and are cached in a field. LearningChoices both fills the learning list and maps
 * selected ids back to Structure objects when the report runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.Library.Domain;
using SYNEMEX.Library.ExtensionMethodCollection;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;
using SYNEMEX.JALNEBEX.VLE.WebControls.Templates;

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
    [ToolboxData("<{0}:AdminSummaryReport runat=\"server\" />")]
    public class AdminSummaryReport : TabularReportControlBase
    {
        #region Delegates, Events and Members
        /// <summary>
        /// Returns the users to report on; a handler that returns null makes IncludedUsers fall
        /// back to every user from User.GetAll.
        /// </summary>
        public delegate List<User> GetUserList();

        /// <summary>
        /// Static key object for the control's Events list, so every instance stores its handlers
        /// under the same key.
        /// </summary>
        private static readonly object GettingUsersEvent = new object();

        /// <summary>
        /// Handlers go into the inherited EventHandlerList rather than a delegate field; if several
        /// are attached, only the last handler's return value is kept, because invoking a multicast
        /// delegate yields the final result.
        /// </summary>
        public event GetUserList GettingUsers
        {
            add
            {
                Events.AddHandler(GettingUsersEvent, value);
            }
            remove
            {
                Events.RemoveHandler(GettingUsersEvent, value);
            }
        }

        /// <summary>
        /// Overwrites _includedUsers with the handler's result, which may be null; with no handler
        /// attached, the field is left as it was.
        /// </summary>
        protected virtual void OnGettingUsers()
        {
            var handler = (GetUserList)Events[GettingUsersEvent];
            if (handler != null) _includedUsers = handler();
        }

        private List<User> _includedUsers;

        /// <summary>
        /// Lazy: the event is raised only while the field is null. An empty list from a handler is
        /// not null, so there is no fallback and every report row shows a total of 0.
        /// </summary>
        protected List<User> IncludedUsers
        {
            get
            {
                if (_includedUsers == null)
                {
                    OnGettingUsers(); // Ask todeturmine any subset of users to consider
                    if (_includedUsers == null) // If no function has provided thehse, then give access all
                        _includedUsers = User.GetAll();
                }
                return _includedUsers;
            }
        }
        private List<Structure> _learningChoices;
        /// <summary>
        /// Reads Structure.GetLeaves on first use; assigning null makes the next read reload it.
        /// Set it to the same list on the first request and on postback, because
        /// GetELearningSelected looks selected ids up here and silently drops any it cannot find.
        /// </summary>
        public List<Structure> LearningChoices
        {
            get
            {
                return _learningChoices ?? (_learningChoices = Structure.GetLeaves());
            }
            set { _learningChoices = value; }
        }
        /// <summary>
        /// Shared by both date validators and the Report button, so clicking Report triggers
        /// validation of the date fields.
        /// </summary>
        private const string ValidationGroupName = "synemex.vleReport";

        private Label _lblDateFrom;
        private Label _lblLearningList;
        private ListBox _lstLearning;
        private Table _tblResults;
        private Literal _ltInfo;
        private TextBox _txtDateFrom;
        private TextBox _txtDateTo;
        private Label _lblCompleteStatus;
        private ListBox _lstCompleteStatus;
        private Button _btnReport;
        private CompareValidator _cvDateFrom;
        private Label _lblDateTo;
        private CompareValidator _cvDateTo;

        /// <summary>
        /// Used as string.Format with {0} the learning id, {1} the from date, {2} the to date and
        /// {3} the completion flags as an int; null or empty renders plain text instead of a link.
        /// </summary>
        private string r_NameHyperlinkFormatString;
        public string NameHyperlinkFormatString
        {
            get { return r_NameHyperlinkFormatString; }
            set { r_NameHyperlinkFormatString = value; }
        }

        private ITemplate r_UserFilterTemplate;
        /// <summary>
        /// Instantiated inside the filter list between the date fields and the completion statuses;
        /// when null, nothing is added.
        /// </summary>
        [TemplateContainer(typeof(INamingContainer))]
        [Browsable(false), PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("Template that allows filtering by a list of users"), DefaultValue((string)null)]
        public ITemplate UserFilterTemplate
        {
            get { return r_UserFilterTemplate; }
            set { r_UserFilterTemplate = value; }
        }
        #endregion Delegates, Events and Members

        /// <summary>
        /// The learning list is filled only when DataBind is called on this control; on postbacks
        /// its items come back from view state instead.
        /// </summary>
        protected override void OnDataBinding(EventArgs e)
        {
            BindControls();
            base.OnDataBinding(e);
        }

        private void BindControls()
        {
            BindLearningList();
        }

        private void BindLearningList()
        {
            // DataBind may be called before the framework creates children, so this guarantees
            // _lstLearning exists.
            EnsureChildControls();
            _lstLearning.DataSource = LearningChoices;
            // Option values are the Structure Id, which GetELearningSelected later parses back
            // with Guid() and matches against LearningChoices.
            _lstLearning.DataValueField = "Id";
            _lstLearning.DataTextField = "Name";
            _lstLearning.DataBind();
        }

        protected override void CreateChildControls()
        {
            // Clearing first keeps repeated creation from duplicating children; the calls below
            // fix the render order: filters, button, results, message.
            Controls.Clear();
            CreateFilterControls(); 
            CreateButtons();
            CreateResultsHolder();
            CreateMessageLiteral();
        }

        private void CreateMessageLiteral()
        {
            var fieldset = new HtmlGenericControl("p");
            fieldset.Attributes["class"] = "searchnarrative";
            Controls.Add(fieldset);
            // Hidden until ReportButtonClicked finds no selected learning.
            _ltInfo = new Literal
            {
                ID = "ltInfo",
                Visible = false
            };
            fieldset.Controls.Add(_ltInfo);
        }

        private void CreateResultsHolder()
        {
            Panel containingPanel = ContainingPanel();
            Controls.Add(containingPanel);
            _tblResults = TabularReportControlBase.ResultsTable();
            // Stays hidden until a report produces rows.
            _tblResults.Visible = false;
            containingPanel.Controls.Add(_tblResults);
        }

        private void CreateButtons()
        {
            var submit = new HtmlGenericControl("p");
            submit.Attributes["class"] = "submit";
            Controls.Add(submit);

            _btnReport = new Button
            {
                ID = "btnReport",
                Text = "Report",
                ValidationGroup = ValidationGroupName
            };
            // The handler is wired during child creation, so the click is raised only when the
            // children exist before postback events are processed.
            _btnReport.Click += ReportButtonClicked;
            submit.Controls.Add(_btnReport);
        }

        /// <summary>
        /// Items are added to the ordered list in this order: from date, to date, template,
        /// completion status, learning.
        /// </summary>
        private void CreateFilterControls()
        {
            var fieldset = new HtmlGenericControl("fieldset");
            Controls.Add(fieldset);
            var filter = new HtmlGenericControl("ol");
            filter.Attributes["class"] = "textentry";
            fieldset.Controls.Add(filter);
            CreateLastActivityDateControls(filter);
            IncorporateUserFilterTemplate(filter);
            CreateCompletionStatusControls(filter);
            CreateLearningFilterControls(filter);
        }     

        private void CreateLearningFilterControls(Control parent)
        {
            var item = new HtmlGenericControl("li");
            item.Attributes["class"] = "learning";
            parent.Controls.Add(item);
           
            _lstLearning = new ListBox
            {
                ID = "lstLearning",
                SelectionMode = ListSelectionMode.Multiple
            };
            _lblLearningList = new Label
            {
                ID = "lblLearningList",
                AssociatedControlID = _lstLearning.ID,
                Text = "Learning"
            };
            item.Controls.Add(_lblLearningList);
            item.Controls.AddLineBreak();
            item.Controls.Add(_lstLearning);
        }

        private void CreateCompletionStatusControls(Control parent)
        {
            var item = new HtmlGenericControl("li");
            item.Attributes["class"] = "completion";
            parent.Controls.Add(item);
          
            _lstCompleteStatus = new ListBox
            {
                ID = "lstCompleteStatus",
                SelectionMode = ListSelectionMode.Multiple
            };
            // These values are what GetRequiredCompleteness looks up with FindByValue; renaming
            // one makes that lookup return null and the click handler throw.
            _lstCompleteStatus.Items.Add(new ListItem("Complete", "COMPLETE"));
            _lstCompleteStatus.Items.Add(new ListItem("Started but not complete", "STARTED"));
            _lstCompleteStatus.Items.Add(new ListItem("Not started", "ASSIGNED"));
            _lblCompleteStatus = new Label
            {
                ID = "lblCompleteStatus",
                AssociatedControlID = _lstCompleteStatus.ID,
                Text = "Completion status"
            };
            item.Controls.Add(_lblCompleteStatus);
            item.Controls.AddLineBreak();
            item.Controls.Add(_lstCompleteStatus);
        }

        private void CreateLastActivityDateControls(Control parent)
        {
            CreateActivityDateFromControls(parent);
            CreateActivityDateToControls(parent);
        }

        private void CreateActivityDateFromControls(Control parent)
        {
            var item = new HtmlGenericControl("li");
            item.Attributes["class"] = "fromdate";
            parent.Controls.Add(item);

            _txtDateFrom = new TextBox
            {
                ID = "txtDateFrom",
                CssClass = "datepicker"
            };
            _lblDateFrom = new Label
            {
                ID = "lblDateFrom",
                AssociatedControlID = _txtDateFrom.ID,
                Text = "Last activity date from"
            };
            // DataTypeCheck only checks that the text parses as a date; CompareValidator skips
            // empty text, so blank dates pass, and nothing checks that from precedes to.
            _cvDateFrom = new CompareValidator
            {
                ID = "cvDateFrom",
                ControlToValidate = _txtDateFrom.ID,
                CssClass = "error",
                Display = ValidatorDisplay.Dynamic,
                ErrorMessage = "Please enter a valid date",
                Type = ValidationDataType.Date,
                Operator = ValidationCompareOperator.DataTypeCheck,
                SetFocusOnError = true,
                Text = "Please enter a valid date",
                ValidationGroup = ValidationGroupName
            };
            item.Controls.Add(_lblDateFrom);
            item.Controls.AddLineBreak();
            item.Controls.Add(_txtDateFrom);
            item.Controls.Add(_cvDateFrom);
        }

        private void CreateActivityDateToControls(Control parent)
        {
            var item = new HtmlGenericControl("li");
            item.Attributes["class"] = "todate";
            parent.Controls.Add(item);

            _txtDateTo = new TextBox
            {
                ID = "txtDateTo",
                CssClass = "datepicker"
            };
            _lblDateTo = new Label
            {
                ID = "lblDateTo",
                AssociatedControlID = _txtDateTo.ID,
                Text = "Last activity date to",
            };
            // Same rules as the from-date validator; GetDate parses the text again when the report
            // runs.
            _cvDateTo = new CompareValidator
            {
                ID = "cvDateTo",
                ControlToValidate = _txtDateTo.ID,
                CssClass = "error",
                Display = ValidatorDisplay.Dynamic,
                ErrorMessage = "Please enter a valid date",
                Type = ValidationDataType.Date,
                Operator = ValidationCompareOperator.DataTypeCheck,
                SetFocusOnError = true,
                Text = "Please enter a valid date",
                ValidationGroup = ValidationGroupName
            };
            item.Controls.Add(_lblDateTo);
            item.Controls.AddLineBreak();
            item.Controls.Add(_txtDateTo);
            item.Controls.Add(_cvDateTo);
        }

        /// <summary>
        /// The container scopes the template's control IDs. DataBind on the parent binds the whole
        /// filter list as built so far, so data-binding expressions in the template are evaluated
        /// each time children are created.
        /// </summary>
        private void IncorporateUserFilterTemplate(Control parent)
        {
            if (UserFilterTemplate == null) return;
            var container = new NamingContainerControl();
            UserFilterTemplate.InstantiateIn(container);
            parent.Controls.Add(container);
            parent.DataBind();
        }

        /// <summary>
        /// Builds one row per selected learning item. It returns without changes when validation
        /// failed, and otherwise clears the previous results first.
        /// </summary>
        protected void ReportButtonClicked(object sender, EventArgs e)
        {
            if (!Page.IsValid) return;
            _tblResults.Visible = false;
            _tblResults.Rows.Clear();
            _ltInfo.Visible = false;

            // A date filter applies only when both boxes hold parseable dates; with one or
            // neither, progress falls back to the undated GetProgress overload.
            var dtpFrom = GetDate(_txtDateFrom);
            var dtpTo = GetDate(_txtDateTo);
            // With no statuses selected the value stays Unspecified, and a user counts as a
            // success only if that value carries the matching flag.
            AssignedLearningStatus reqComplete = GetRequiredCompleteness();
            List<Structure> learnings = GetELearningSelected();

            if (learnings.Count > 0)
            {
                _tblResults.Visible = true;
                foreach (var learning in learnings)
                {
                    var parentName = string.Empty;
                    // Items with a parent are shown as "Parent - Name"; the parent is fetched once
                    // per item on every click.
                    if (learning.Parent.HasValue)
                    {
                        var parent = Structure.GetById(learning.Parent.Value);
                        parentName = parent.Name + " - ";
                    }

                    int total = 0;
                    int sucess = 0;
                    // The first read of IncludedUsers here may raise GettingUsers.
                    foreach (var user in IncludedUsers)
                    {
                        // total counts users who can access the item, and sucess counts those
                        // whose progress falls in a selected band. For example, with only Complete
                        // selected, a user at 50 is counted in total but not in sucess.
                        if (learning.UserCanAccess(user))
                        {
                            total++;
                            var progress = dtpFrom != null && dtpTo != null
                                               ? learning.GetProgress(user, dtpFrom, dtpTo)
                                               : learning.GetProgress(user);
                            // The three bands (100, between 0 and 100, and 0) do not overlap, so
                            // each user adds at most one success; a progress value outside 0 to
                            // 100 adds to total only.
                            if (progress == 100 &&
                                (reqComplete & AssignedLearningStatus.Complete) == AssignedLearningStatus.Complete) sucess++;
                            if (progress > 0 && progress < 100 &&
                                (reqComplete & AssignedLearningStatus.InProgress) == AssignedLearningStatus.InProgress) sucess++;
                            if (progress == 0 && (reqComplete & AssignedLearningStatus.Assigned) == AssignedLearningStatus.Assigned)
                                sucess++;
                        }
                    }

                    var tr = new TableRow();
                    _tblResults.Rows.Add(tr);
                    var td = new TableCell();
                    tr.Cells.Add(td);

                    // The name is HTML-encoded in both branches before it reaches the cell or the
                    // link text.
                    if (String.IsNullOrEmpty(NameHyperlinkFormatString))
                        td.Text = HttpUtility.HtmlEncode(parentName + learning.Name);
                    else
                        td.Controls.Add(new HyperLink
                                              {
                                                  Text = HttpUtility.HtmlEncode(parentName + learning.Name),
                                                  NavigateUrl = string.Format(NameHyperlinkFormatString,
                                                                              learning.Id, dtpFrom, dtpTo, (int)reqComplete)
                                              });
                    var tdProgress = new TableCell() { ColumnSpan = 1, CssClass = "resultBar" };
                    tr.Cells.Add(tdProgress);
                    double pct = 0;
                    // Example: 3 successes out of 4 gives 75. With a total of 0, pct stays 0
                    // instead of becoming NaN.
                    if (total > 0) pct = ((double)sucess / (double)total) * 100;

                    var spanProgress = new HtmlGenericControl("span");
                    spanProgress.Attributes["class"] = "percBg";
                    tdProgress.Controls.Add(spanProgress);
                    var spanProgressCompleted = new HtmlGenericControl("span");
                    spanProgressCompleted.Attributes["class"] = "percComp";
                    // The inner span's width is the success percentage of the background span.
                    spanProgressCompleted.Style["width"] = Unit.Percentage(pct).ToString();
                    spanProgress.Controls.Add(spanProgressCompleted);

                    var resultsCell = new TableCell();
                    tr.Cells.Add(resultsCell);
                    // Example outputs: "1 User / 4: <strong>25%</strong>" and "3 Users / 4:
                    // <strong>75%</strong>". Math.Round rounds halves to even, so 62.5 shows as
                    // 62.
                    var ltResult = new Literal
                        {
                            Text = string.Format("{0} User{1} / {2}: <strong>{3}%</strong>",
                                                    sucess, sucess == 1 ? "" : "s", total, Math.Round(pct))
                        };
                    resultsCell.Controls.Add(ltResult);

                }
            }
            else
            {
                // Shown when no learning item was selected or none of the selected ids matched
                // LearningChoices.
                _ltInfo.Text = "Your search did not find any matches&nbsp;&mdash; select some learning from the list.";
                _ltInfo.Visible = true;
            }
        }
        
        /// <summary>
        /// ORs one flag per selected status; the values read here must match the ListItem values
        /// added in CreateCompletionStatusControls.
        /// </summary>
        private AssignedLearningStatus GetRequiredCompleteness()
        {
            AssignedLearningStatus reqComplete = AssignedLearningStatus.Unspecified;
            if (_lstCompleteStatus.Items.FindByValue("COMPLETE").Selected)
                reqComplete |= AssignedLearningStatus.Complete;
            if (_lstCompleteStatus.Items.FindByValue("STARTED").Selected)
                reqComplete |= AssignedLearningStatus.InProgress;
            if (_lstCompleteStatus.Items.FindByValue("ASSIGNED").Selected)
                reqComplete |= AssignedLearningStatus.Assigned;
            return reqComplete;
        }
        /// <summary>
        /// Follows list box order and skips ids that are not in LearningChoices or whose Structure
        /// has a null Id.
        /// </summary>
        private List<Structure> GetELearningSelected()
        {
            var items = _lstLearning.Items;
            var learnings = new List<Structure>();
            foreach (ListItem item in items) if (item.Selected)
                {
                    var structureId = item.Value.Guid();
                    Structure learning = LearningChoices.Find(s => s.Id == structureId);
                    if (learning != null && learning.Id.HasValue) learnings.Add(learning);
                }
            return learnings;
        }
       /// <summary>
       /// Returns null for empty or unparseable text; parsing uses the current culture.
       /// </summary>
       private static DateTime? GetDate(ITextControl textbox)
        {
            DateTime? res = null;
            if (!String.IsNullOrEmpty(textbox.Text))
            {
                DateTime d;
                if (DateTime.TryParse(textbox.Text, out d)) res = d;
            }
            return res;
        }
    }
}
