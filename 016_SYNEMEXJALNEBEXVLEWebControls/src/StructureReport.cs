/*
 * Builds a progress table for one Structure tree, with rows grouped by user. Setting StructureId
 * stores it in view state and rebuilds the children. CreateChildControls loads the structure,
 * writes a heading with its name and the active completeness filter, then walks each user through
 * the tree. At each node the recursion either writes a row, when the node's progress matches the
 * Completeness flags, or goes down into the children to look for matches. A matched node with a
 * manifest adds one indented row per SCO. A matched node without one recurses into its children.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;

#endregion

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
    /// <summary>
    /// A report of a Structure with a detailed structure below it and detail.
    /// </summary>
    public class StructureReport : TabularReportControlBase
    {
        [Localizable(true)]
        [Bindable(true)]
        public Guid? StructureId
        {
            // The cast with "as" yields null when nothing is stored yet, so the control renders
            // empty until an id is set.
            get { return ViewState["StructureId"] as Guid?; }
            set
            {
                ViewState["StructureId"] = value;
                // Rebuilds at once so the table reflects the new id in the same request.
                RecreateChildControls();
            }
        }

        /// <summary>
        /// When set, {0} is replaced by the user's Id to build a link on the user's name. When null
        /// or empty, the name is plain encoded text.
        /// </summary>
        public string UserDetailHyperlinkFormatString { get; set; }

        List<User> _users;
        public List<User> Users 
        {
            // Loads every user on the first read and caches the list. Assigning a list limits the
            // report to those users; assigning null makes the next read load all users again.
            get { return _users ?? (_users = User.GetAll()); }
            set { _users = value; }
        }

        /// <summary>
        /// Both bounds only go to GetProgress, so they change the percentages shown, not which
        /// nodes are visited.
        /// </summary>
        public DateTime? LastActivityDateStart { get; set; }
        public DateTime? LastActivityDateEnd { get; set; }
        /// <summary>
        /// Bit flags, each tested with a mask. Several statuses can be requested at once.
        /// </summary>
        public AssignedLearningStatus Completeness { get; set; }

        HtmlGenericControl _heading;

        protected override void CreateChildControls()
        {
            // Clearing first keeps a rebuild from duplicating the panel and table.
            this.Controls.Clear();

            if (StructureId.HasValue)
            {
                Structure structure = Structure.GetById(StructureId.Value);
                // A missing structure, or a top structure without a manifest, leaves the control
                // empty with no error.
                if (structure == null || !structure.Id.HasValue) return;
                if (!structure.HasManifest) return;

                Panel div = ContainingPanel();
                this.Controls.Add(div);

                _heading = new HtmlGenericControl("h5");
                div.Controls.Add(_heading);
                string completenessDescription = GetCompletenessDescription();
                // Gives headings such as "Safety (in progress or complete)", or just "Safety "
                // when all three flags are set.
                _heading.InnerText = string.Format("{0} {1}", structure.Name, completenessDescription);

                Table tblResults = ResultsTable();
                div.Controls.Add(tblResults);
                AddLearningToTable(tblResults,structure);
            }
        }

        string GetCompletenessDescription()
        {
            bool c = (Completeness & AssignedLearningStatus.Complete) == AssignedLearningStatus.Complete;
            bool p = (Completeness & AssignedLearningStatus.InProgress) == AssignedLearningStatus.InProgress;
            bool l = (Completeness & AssignedLearningStatus.Assigned) == AssignedLearningStatus.Assigned;

            // If they all seem to be true, don't add anything - show them all.
            if (c && p && l) return string.Empty;

            // The separator test uses Length > 1 because the opening bracket already takes one
            // character. Example: Assigned plus Complete gives "(not started yet or complete)".
            StringBuilder statusDescription = new StringBuilder("(");
            if (l) statusDescription.Append("not started yet");
            if (p) statusDescription.AppendFormat("{0}in progress", statusDescription.Length > 1 ? " or " : string.Empty);
            if (c) statusDescription.AppendFormat("{0}complete", statusDescription.Length > 1 ? " or " : string.Empty);
            statusDescription.Append(")");
            return statusDescription.ToString();
        }

        private void AddLearningToTable(Table tblResults, Structure structure)
        {
            // Each valid user starts at the root at level 0. The indent unit is four non-breaking
            // space entities.
            foreach (User u in Users)
            {
                if (u == null || !u.Id.HasValue) continue;
                AddLearningToTable(tblResults, structure, u, "&nbsp;&nbsp;&nbsp;&nbsp;", 0);
            }
        }

        private void AddLearningToTable(Table tblResults, Structure structure, User user, string spacer, int level)
        {
            if (user == null || !user.Id.HasValue) return;
            if (structure == null || !structure.Id.HasValue) return;
            // A user who cannot access a node gets no row for it and none for anything below it,
            // because this return comes before any recursion.
            if (!structure.UserCanAccess(user)) return;
            DateTime? completed = structure.GetCompletedDate(user);
            string completedString = completed.HasValue ? completed.Value.ToString() : string.Empty;
            // Progress maps to a status: 100 is Complete, 1 to 99 is InProgress and 0 is Assigned.
            // A node whose status is not requested is skipped, but its children are still
            // searched.
            int progress = structure.GetProgress(user, LastActivityDateStart, LastActivityDateEnd);

            // Only show those with the status requested - don't want to show InProgress if they are complete.
            if (!((progress == 100 && (Completeness & AssignedLearningStatus.Complete) == AssignedLearningStatus.Complete) || (progress > 0 && progress < 100 && (Completeness & AssignedLearningStatus.InProgress) == AssignedLearningStatus.InProgress) || (progress == 0 && (Completeness & AssignedLearningStatus.Assigned) == AssignedLearningStatus.Assigned)))
            {
                // If the structure has children, we want to recurse down - there may be things to show below.
                if (structure.Children.Count > 0)
                {
                    // Goes one level deeper with the same user. Rows found lower down are appended
                    // in depth-first order.
                    foreach (Structure structureChild in structure.Children)
                    {
                        Structure currentchild = structureChild;
                        AddLearningToTable(tblResults, currentchild, user, spacer, level + 1);
                    }
                }
            } 
            else
            {
                TableRow row = new TableRow();
                tblResults.Rows.Add(row);

                // Cell 1 - the user
                TableCell cell = new TableCell();
                row.Cells.Add(cell);
                // The name is HTML-encoded in both branches. Only the link URL comes from the
                // format string.
                if (string.IsNullOrEmpty(UserDetailHyperlinkFormatString))
                    cell.Text = HttpUtility.HtmlEncode(user.FullName);
                else
                    cell.Controls.Add(new HyperLink { Text = HttpUtility.HtmlEncode(user.FullName), NavigateUrl = string.Format(UserDetailHyperlinkFormatString, user.Id) });

                // Cell 2 - the progress as a percentage bar
                TableCell percentageBarCell = new TableCell { ColumnSpan = 1, CssClass = "resultBar", Text = "<span class=\"percBg\"><span class=\"percComp\" style=\"width: " + progress + "%;\"></span></span>" };
                // The inner span's width is the progress value, so 40 gives a bar filled to 40%.
                row.Cells.Add(percentageBarCell);

                // Cell 3 - the percentage itself
                TableCell percentageCell = new TableCell() { ColumnSpan = 1, Text = progress + "%" };
                row.Cells.Add(percentageCell);

                // Cell 4 - the completed date
                TableCell completedCell = new TableCell() { ColumnSpan = 1, Text = completedString };
                // Empty when the user has no completed date; otherwise DateTime.ToString in the
                // current culture.
                row.Cells.Add(completedCell);

                // Only report on each sco if it is leaf
                if (structure.HasManifest)
                {
                    // l maps SCO id to display name. The status and time dictionaries are keyed by
                    // the same ids and are passed on for each SCO row.
                    Dictionary<string, string> l = structure.GetScoNames();
                    Dictionary<string, ScormLessonStatus> scoStates = structure.GetScoStatusByUser(user);
                    Dictionary<string, decimal> scoTimes = structure.GetScoTimeSpentByUser(user);

                    foreach (string id in l.Keys)
                    {
                        TableRow scoRow = new TableRow();
                        tblResults.Rows.Add(scoRow);

                        StringBuilder scoFormatted = new StringBuilder();
                        // Writes level + 1 indent units: level 0 gives four spaces and level 2
                        // gives twelve. The spacer is appended raw so its entities render as
                        // spaces, while the SCO name is encoded.
                        for (int i = 0; i < level + 1; i++) scoFormatted.Append(spacer);
                        scoFormatted.Append(HttpUtility.HtmlEncode(l[id]));
                        TableCell scoCell = new TableCell { Text = scoFormatted.ToString() };
                        scoRow.Cells.Add(scoCell);
                        // Spans the bar, percentage and date columns of the user row above, and is
                        // right-aligned.
                        TableCell statusCell = new TableCell { ColumnSpan = 3 };
                        statusCell.Attributes.Add("style", "text-align: right;");
                        scoRow.Cells.Add(statusCell);
                        AddChildStatusToControl(statusCell, id, scoStates, scoTimes);
                    }
                }
                else
                {
                    // A matched node without a manifest has no SCOs of its own. After its row,
                    // each child is checked against the filter in turn.
                    foreach (Structure structureChild in structure.Children)
                    {
                        Structure currentchild = structureChild;
                        AddLearningToTable(tblResults, currentchild, user, spacer, level + 1);
                    }
                }
            }
        }
    }
}
