/*
 * Builds a learner's course progress page as up to three sections: not started, in progress and
 * completed. Each section is an h3 heading with an in-page anchor, followed by a div holding a
 * table. CreateChildControls loads the learner's leaf structures into _structures once, then runs
 * the three Add methods in that fixed order. Each Add method filters the same list by its own rule
 * and appends rows through shared cell builders. When a section finds no rows, its table is hidden
 * and a message paragraph is shown instead. The optional details and certificate columns are added
 * to heading and data rows under the same conditions, keeping the cells aligned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.JALNEBEX.InputOutput.Domain;
using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
    [ToolboxData("<{0}:UserProgressSummary runat=\"server\" />")]
    public class UserProgressSummary : GenericTextControl
    {
        /// <summary>
        /// Learner whose progress is shown; nothing is rendered unless this and its Id are set
        /// before CreateChildControls runs.
        /// </summary>
        private User _user;
        /// <summary>
        /// Filled only in CreateChildControls and read by the three AddStructureRowsFor methods,
        /// which must therefore not run before it is set.
        /// </summary>
        private List<Structure> _structures;

        [Bindable(true)]
        [Localizable(false)]
        public User User
        {
            get { return _user; }
            set { _user = value; }
        }

        /// <summary>
        /// When null or empty, the details column is left out of all three tables; otherwise each
        /// details link is this URL plus a structureId query parameter.
        /// </summary>
        [Category("Appearance")]
        [Localizable(false)]
        [Bindable(true)]
        [DefaultValue("")]
        [Editor("System.Web.UI.Design.UrlEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Description("Sets the url to use for the page that shows the manifest")]
        public string ManifestLink { get; set; }

        /// <summary>
        /// Off by default through _showNotStarted, so the not started section appears only when
        /// markup turns it on.
        /// </summary>
        [DefaultValue(false)]
        [Category("Appearance")]
        [Description("Sets whether to show not started courses")]
        [Bindable(true)]
        [Localizable(true)]
        public bool ShowNotStarted
        {
            get { return _showNotStarted; }
            set { _showNotStarted = value; }
        }

        [Localizable(true)]
        [DefaultValue(true)]
        [Category("Appearance")]
        [Bindable(true)]
        [Description("Sets whether to show completed courses")]
        public bool ShowCompleted
        {
            get { return _showCompleted; }
            set { _showCompleted = value; }
        }

        [Localizable(true)]
        [Description("Sets whether to show courses in progress")]
        [Category("Appearance")]
        [DefaultValue(true)]
        [Bindable(true)]
        public bool ShowInProgress
        {
            get { return _showInProgress; }
            set { _showInProgress = value; }
        }

        /// <summary>
        /// Affects only the completed table, adding the certificate column to both its heading row
        /// and its data rows.
        /// </summary>
        [Category("Appearance")]
        [Description("Sets whether to show a column with a link to certificates for completed courses")]
        [Bindable(true)]
        [Localizable(true)]
        [DefaultValue(false)]
        public bool ShowCertificateColumn { get; set; }

        /// <summary>
        /// Base of each certificate link, to which the structure id and, when known, the learner id
        /// are appended as query parameters.
        /// </summary>
        [Category("Appearance")]
        [Description("Sets the url of the resource handler for serving certificate")]
        [Bindable(true)]
        [Localizable(true)]
        [DefaultValue(false)]
        public string CertificateHandlerUrl
        {
            get { return _certificateHandlerUrl; }
            set { _certificateHandlerUrl = value; }
        }

        public string LabelNotStarted { get; set; }

        public string LabelInProgress { get; set; }

        public string LabelCompleted { get; set; }

        public string LabelCourseName { get; set; }

        public string LabelDateStarted { get; set; }

        public string LabelLastAccessed { get; set; }

        /// <summary>
        /// Used twice: as the in-progress heading text, and lower-cased after the number in each
        /// percent cell.
        /// </summary>
        public string LabelPercentComplete { get; set; }

        public string LabelDetails { get; set; }

        public string LabelMoreDetails { get; set; }

        public string LabelDateOfCompletion { get; set; }

        public string LabelCertificate { get; set; }

        public string LabelGetMyCertificate { get; set; }

        /// <summary>
        /// Each of the three Text properties is shown in a paragraph in place of its section's
        /// hidden table when that section has no rows.
        /// </summary>
        public string TextNoCoursesNotStarted { get; set; }

        public string TextNoCompletedCourses { get; set; }

        public string TextNoCoursesInProgress { get; set; }

        //defaults in constructor
        //defaults here used if not set in aspx markup
        private bool _showNotStarted = false;
        private bool _showCompleted = true;
        private bool _showInProgress = true;
        private string _certificateHandlerUrl = "resource.ashx";

        /// <summary>
        /// Sets an English default for every label and message; values given in markup are applied
        /// after construction and replace these.
        /// </summary>
        public UserProgressSummary()
        {
            LabelNotStarted = "Not Started";
            LabelInProgress = "In Progress";
            LabelCompleted = "Completed";
            LabelCourseName = "Course Name";
            LabelDateStarted = "Date Started";
            LabelLastAccessed = "Last Accessed";
            LabelPercentComplete = "% Complete";
            LabelDetails = "Details";
            LabelMoreDetails = "More Details";
            LabelDateOfCompletion = "Date of Completion";
            LabelCertificate = "Certificate";
            LabelGetMyCertificate = "Get my certificate";
            TextNoCoursesNotStarted = "No courses are currently not started.";
            TextNoCompletedCourses = "No completed courses in the system.";
            TextNoCoursesInProgress = "No courses are currently in progress.";
        }

        /// <summary>
        /// Only when User and its Id are set are sections built; otherwise the control stays empty.
        /// Clearing first keeps a rebuild from doubling the sections, and the call order below is
        /// the order on the page.
        /// </summary>
        protected override void CreateChildControls()
        {
            Controls.Clear();
            if (User != null && User.Id != null)
            {
                _structures = Structure.GetLeavesByUser(User);

                AddNotStarted(Controls);
                AddInProgress(Controls);
                AddCompleted(Controls);
            }
        }

        /// <summary>
        /// Returns without adding anything when ShowCompleted is off; the header row goes in before
        /// any data row so it stays first in the table.
        /// </summary>
        private void AddCompleted(ControlCollection controls)
        {
            if (!ShowCompleted) return;

            var ctrls = controls.AddHtmlGenericControl("h3", "completed_title");
            var anchor = new HtmlAnchor { HRef = "#section3", InnerText = LabelCompleted };
            ctrls.Controls.Add(anchor);

            var ctrls2 = controls.AddHtmlGenericControl("div");

            var completedTable = new Table { CssClass = "completed" };
            ctrls2.Controls.Add(completedTable);

            var completedRows = GetCompletedHeadingsRow();
            completedTable.Rows.Add(completedRows);

            var count = AddStructureRowsForCompleted(completedTable);

            // With no matching structures the table is kept but hidden, so only the message
            // paragraph renders inside the div.
            if (count == 0)
            {
                completedTable.Visible = false;

                var para = ctrls2.Controls.AddHtmlGenericControl("p", "none-completed");
                para.Controls.AddLiteralText(TextNoCompletedCourses);
            }
        }

        /// <summary>
        /// Same layout as AddCompleted, using the in-progress heading row, row filter and message.
        /// </summary>
        private void AddInProgress(ControlCollection controls)
        {
            if (!ShowInProgress) return;

            var ctrls = controls.AddHtmlGenericControl("h3", "progress_title");
            var anchor = new HtmlAnchor { HRef = "#section2", InnerText = LabelInProgress };
            ctrls.Controls.Add(anchor);

            var ctrls2 = controls.AddHtmlGenericControl("div");

            var inprogressTable = new Table { CssClass = "progress" };
            ctrls2.Controls.Add(inprogressTable);

            var inprogressRows = GetInProgressHeadingsRow();
            inprogressTable.Rows.Add(inprogressRows);

            var count = AddStructureRowsForInProgress(inprogressTable);

            if (count == 0)
            {
                inprogressTable.Visible = false;

                var para = ctrls2.Controls.AddHtmlGenericControl("p", "none-progress");
                para.Controls.AddLiteralText(TextNoCoursesInProgress);
            }
        }

        /// <summary>
        /// Same layout as AddCompleted, using the not started heading row, row filter and message.
        /// </summary>
        private void AddNotStarted(ControlCollection controls)
        {
            if (!ShowNotStarted) return;

            var ctrls = controls.AddHtmlGenericControl("h3", "notstarted_title");
            var anchor = new HtmlAnchor { HRef = "#section1", InnerText = LabelNotStarted };
            ctrls.Controls.Add(anchor);

            var ctrls2 = controls.AddHtmlGenericControl("div");

            var notstartedTable = new Table { CssClass = "notstarted" };
            ctrls2.Controls.Add(notstartedTable);

            var notstartedRows = GetNotStartedHeadingsRow();
            notstartedTable.Rows.Add(notstartedRows);

            var count = AddStructureRowsForNotStarted(notstartedTable);

            if (count == 0)
            {
                notstartedTable.Visible = false;

                var para = ctrls2.Controls.AddHtmlGenericControl("p", "none-notstarted");
                para.Controls.AddLiteralText(TextNoCoursesNotStarted);
            }
        }

        /// <summary>
        /// A structure counts as completed whenever GetCompletedDate returns a date for the
        /// learner, whatever its progress, so it can also appear in the in-progress table if its
        /// progress is between 0 and 100. Returns the number of rows added.
        /// </summary>
        private int AddStructureRowsForCompleted(Table table)
        {
            var count = 0;
            foreach (var s in _structures)
            {
                var completedDate = s.GetCompletedDate(User);

                if (completedDate != null)
                {
                    var row = new TableRow();
                    table.Rows.Add(row);

                    row.Cells.Add(GetCourseNameTableCell(s));

                    row.Cells.Add(GetDateStartedTableCell(s));

                    row.Cells.Add(GetDateCompletedTableCell(completedDate));

                    // Cells follow the same order and conditions as GetCompletedHeadingsRow,
                    // keeping each cell under its heading.
                    if (!string.IsNullOrEmpty(ManifestLink))
                        row.Cells.Add(GetDetailsLinkTableCell(s));

                    if (ShowCertificateColumn)
                        row.Cells.Add(GetCertificateLinkTableCell(s));

                    count++;
                    // Every second data row is striped: with three matches only the second gets
                    // "alternate", since the heading row is not counted.
                    if (count % 2 == 0) row.CssClass = "alternate";
                }
            }

            return count;
        }

        private int AddStructureRowsForInProgress(Table table)
        {
            var count = 0;
            foreach (var s in _structures)
            {
                var progress = s.GetProgress(User);

                // Strictly between 0 and 100: a progress of 0 belongs to the not started table,
                // and 100 shows only in the completed table, and only if a completion date exists.
                if (progress > 0 && progress < 100)
                {
                    var row = new TableRow();

                    row.Cells.Add(GetCourseNameTableCell(s));

                    row.Cells.Add(GetDateStartedTableCell(s));

                    row.Cells.Add(GetLastAccessedTableCell(s));

                    row.Cells.Add(GetProgressTableCell(progress));

                    if (!string.IsNullOrEmpty(ManifestLink))
                        row.Cells.Add(GetDetailsLinkTableCell(s));

                    table.Rows.Add(row);

                    count++;
                    if (count % 2 == 0) row.CssClass = "alternate";
                }
            }
            return count;
        }

        private int AddStructureRowsForNotStarted(Table table)
        {
            var count = 0;
            foreach (var s in _structures)
            {
                var progress = s.GetProgress(User);

                // Only a progress of exactly 0 counts as not started; start and completion dates
                // are not checked.
                if (progress == 0)
                {
                    var row = new TableRow();

                    row.Cells.Add(GetCourseNameTableCell(s));

                    if (!string.IsNullOrEmpty(ManifestLink)) row.Cells.Add(GetDetailsLinkTableCell(s));

                    table.Rows.Add(row);

                    count++;
                    if (count % 2 == 0) row.CssClass = "alternate";
                }
            }
            return count;
        }

        /// <summary>
        /// Three fixed columns plus optional details and certificate columns, in the order
        /// AddStructureRowsForCompleted adds its cells.
        /// </summary>
        private TableRow GetCompletedHeadingsRow()
        {
            var completedRow = new TableRow();

            var courseNameHeading = new TableHeaderCell { Text = LabelCourseName, CssClass = "course-name" };
            completedRow.Cells.Add(courseNameHeading);

            var dateStartedHeading = new TableHeaderCell { Text = LabelDateStarted, CssClass = "date-started" };
            completedRow.Cells.Add(dateStartedHeading);

            var dateCompletedHeading = new TableHeaderCell { Text = LabelDateOfCompletion, CssClass = "date-completed" };
            completedRow.Cells.Add(dateCompletedHeading);

            if (!string.IsNullOrEmpty(ManifestLink))
            {
                var moreDetailsHeading = new TableHeaderCell { Text = LabelDetails, CssClass = "details" };
                completedRow.Cells.Add(moreDetailsHeading);
            }

            if (ShowCertificateColumn)
            {
                var getCertificateHeading = new TableHeaderCell { Text = LabelCertificate, CssClass = "certificate" };
                completedRow.Cells.Add(getCertificateHeading);
            }

            return completedRow;
        }

        /// <summary>
        /// Four fixed columns plus the optional details column, matching
        /// AddStructureRowsForInProgress.
        /// </summary>
        private TableRow GetInProgressHeadingsRow()
        {
            var inprogressRow = new TableRow();

            var courseNameHeading = new TableHeaderCell { Text = LabelCourseName, CssClass = "course-name" };
            inprogressRow.Cells.Add(courseNameHeading);

            var dateStartedHeading = new TableHeaderCell { Text = LabelDateStarted, CssClass = "date-started" };
            inprogressRow.Cells.Add(dateStartedHeading);

            var dateLastAccessHeading = new TableHeaderCell { Text = LabelLastAccessed, CssClass = "date-lastaccess" };
            inprogressRow.Cells.Add(dateLastAccessHeading);

            var percentCompleteHeading = new TableHeaderCell { Text = LabelPercentComplete, CssClass = "progress" };
            inprogressRow.Cells.Add(percentCompleteHeading);

            if (!string.IsNullOrEmpty(ManifestLink))
            {
                var moreDetailsHeading = new TableHeaderCell { Text = LabelDetails, CssClass = "details" };
                inprogressRow.Cells.Add(moreDetailsHeading);
            }

            return inprogressRow;
        }

        /// <summary>
        /// Course name plus the optional details column, matching AddStructureRowsForNotStarted.
        /// </summary>
        private TableRow GetNotStartedHeadingsRow()
        {
            var notstartedRow = new TableRow();

            var courseNameHeading = new TableHeaderCell { Text = LabelCourseName, CssClass = "course-name" };
            notstartedRow.Cells.Add(courseNameHeading);

            if (!string.IsNullOrEmpty(ManifestLink))
            {
                var moreDetailsHeading = new TableHeaderCell { Text = LabelDetails, CssClass = "details" };
                notstartedRow.Cells.Add(moreDetailsHeading);
            }

            return notstartedRow;
        }

        private TableCell GetProgressTableCell(int progress)
        {
            // For example, 45 with the default label gives "45% complete".
            return new TableCell { Text = progress + LabelPercentComplete.ToLower(), CssClass = "progress" };
        }

        /// <summary>
        /// Empty when GetUpdatedDate has no value; otherwise the short date and short time in the
        /// current culture, separated by a space.
        /// </summary>
        private TableCell GetLastAccessedTableCell(Structure s)
        {
            var cell = new TableCell();

            cell.CssClass = "date-lastaccess";
            var lastAccessedDate = s.GetUpdatedDate(User);
            if (lastAccessedDate != null)
                cell.Text = lastAccessedDate.Value.ToShortDateString() + " " + lastAccessedDate.Value.ToShortTimeString();
            return cell;
        }

        /// <summary>
        /// The cell is always returned so the row keeps its column, but it holds a link only when
        /// the learner has a certificate with an Id for this structure.
        /// </summary>
        private TableCell GetCertificateLinkTableCell(Structure structure)
        {
            var cell = new TableCell();

            cell.CssClass = "certificate";
            var certificate = structure.GetCertificate(User);

            if (certificate != null && certificate.Id != null)
            {
                // The user id in the link comes from the User property, so it points at the
                // learner whose row this is.
                var webUser = User;

                // For example, the default handler with structure 12 gives
                // "resource.ashx?structure=12", and "&userId=..." is added only when the learner
                // has an Id.
                var navUrl = string.Format("{0}?structure={1}", CertificateHandlerUrl, structure.Id);

                if (webUser != null && webUser.Id != null)
                    navUrl += "&userId=" + webUser.Id;

                var imgLink = new HyperLink
                {
                    Text = LabelGetMyCertificate,
                    NavigateUrl = navUrl
                };

                cell.Controls.Add(imgLink);
            }
            return cell;
        }

        /// <summary>
        /// Called only when ManifestLink is non-empty, so Contains never sees null. The link text
        /// always shows, but the link has no target when the structure has no Id.
        /// </summary>
        private TableCell GetDetailsLinkTableCell(Structure s)
        {
            var cell = new TableCell();
            cell.CssClass = "details";
            var detailsLink = new HyperLink { Text = LabelMoreDetails };
            // With "manifest.aspx" and Id 7 the URL is "manifest.aspx?structureId=7"; with
            // "manifest.aspx?mode=a" it becomes "manifest.aspx?mode=a&structureId=7".
            if (s.Id != null)
                detailsLink.NavigateUrl = string.Format("{0}{1}structureId={2}", ManifestLink, (ManifestLink.Contains("?") ? "&" : "?"), s.Id.Value);
            cell.Controls.Add(detailsLink);
            return cell;
        }

        /// <summary>
        /// Formats only the date passed in; a null date would give an empty cell, though its one
        /// caller passes only non-null dates.
        /// </summary>
        private static TableCell GetDateCompletedTableCell(DateTime? completedDate)
        {
            var cell = new TableCell();
            cell.CssClass = "date-completed";
            if (completedDate != null)
                cell.Text = completedDate.Value.ToShortDateString() + " " + completedDate.Value.ToShortTimeString();
            return cell;
        }

        /// <summary>
        /// The name is HTML-encoded because TableCell.Text is written out as raw markup.
        /// </summary>
        private static TableCell GetCourseNameTableCell(Structure s)
        {
            return new TableCell { Text = HttpUtility.HtmlEncode(s.Name), CssClass = "course-name" };
        }

        /// <summary>
        /// Formatted like the last accessed cell, from GetStartedDate; empty when the learner has
        /// no start date.
        /// </summary>
        private TableCell GetDateStartedTableCell(Structure s)
        {
            var cell = new TableCell();
            cell.CssClass = "date-started";
            var startedDate = s.GetStartedDate(User);
            if (startedDate != null)
                cell.Text = startedDate.Value.ToShortDateString() + " " + startedDate.Value.ToShortTimeString();
            return cell;
        }

        /// <summary>
        /// Calls RenderContents directly, so only the child controls' markup is written and any
        /// outer tag the base Render would add is left out.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            RenderContents(writer);
        }
    }
}
