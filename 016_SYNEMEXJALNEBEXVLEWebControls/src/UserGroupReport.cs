using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
    /// <summary>
    /// A report of shallow user data to be contained in the UserGroupUserReport.
    /// </summary>
    [ToolboxData("<{0}:UserGroupReport runat=\"server\" />"), DefaultProperty("Text")]
    public class UserGroupReport : TabularReportControlBase
    {
        /// <summary>
        /// Stored under the ViewState key "OrgId". Every assignment rebuilds the child controls.
        /// </summary>
        [Localizable(true)]
        [Bindable(true)]
        public Guid? UserGroupId
        {
            get { return (Guid?)ViewState["OrgId"]; }
            set
            {
                ViewState["OrgId"] = value;
                RecreateChildControls();
            }
        }

        /// <summary>
        /// Add the controls necessary for this control to function.
        /// </summary>
        protected override void CreateChildControls()
        {
            Controls.Clear();
            if (UserGroupId.HasValue)
            {
                UserGroup userGroup = UserGroup.GetById(UserGroupId.Value);

                Panel container = ContainingPanel();
                this.Controls.Add(container);

                HtmlGenericControl heading = new HtmlGenericControl("h5") { InnerText = "Overall learning progress" };
                container.Controls.Add(heading);

                Table results = ResultsTable();
                container.Controls.Add(results);

                List<Structure> structures = Structure.GetTopLevelByUserGroup(userGroup);
                // Each top-level structure for the group is walked recursively.
                foreach (Structure s in structures) AddLearningToResultsTable(results, userGroup, s);
            }
        }

        /// <summary>
        /// Recursive function that adds all the user learning details to the results table.
        /// </summary>
        /// <param name="tblResults">The table to add results to.</param>
        /// <param name="structure">The current element we're on in the fractal</param>
        private static void AddLearningToResultsTable(Table tblResults, UserGroup userGroup, Structure structure)
        {
            if (structure == null || !structure.Id.HasValue) return;
            if (structure.HasManifest)
            {
                Dictionary<string, double> taken = structure.GetScoStatusByUserGroup(userGroup);
                int numUsers = structure.CountUsersByUserGroup(userGroup);
                // A non-breaking space is the pad character so the indentation is not collapsed as
                // HTML whitespace.
                AddLearningToTable(tblResults, structure, numUsers, '\u00A0', 0, taken);
                // otherwise it is a container of some sort rather than a leaf,
                // containers cannot be reported on they have no results
            }
            else
            {
                List<Structure> children = Structure.GetByUserGroup(userGroup, structure.Id.Value);
                foreach (Structure child in children) AddLearningToResultsTable(tblResults, userGroup, child);
            }
        }

        /// <summary>
        /// Adds a new row to the results table detailing the results of a user's enrolment in a course.
        /// </summary>
        /// <param name="tbl">The results table we are adding to.</param>
        /// <returns>The data we've just added to the results table.</returns>
        protected static TableRow AddLearningToTable(Table tbl, Structure structure, int numUsers, char spacer, int level, Dictionary<string, double> taken)
        {
            if (structure == null || !structure.Id.HasValue) return null;

            if (!structure.HasManifest)
            {
                if (structure.Children.Count == 0) return null;

                throw new VleException("Cannot create single table row for structure containing children.");
            }
            TableRow linerow = new TableRow();
            tbl.Rows.Add(linerow);

            TableCell linecell1 = new TableCell();
            linerow.Cells.Add(linecell1);

            // PadLeft pads to a total width of level * 4 rather than adding that many characters.
            // At level 2 "Quiz" gets 4 pad characters, while "Introduction" gets none.
            linecell1.Text = HttpUtility.HtmlEncode(structure.Name.PadLeft(level * 4, spacer));

            // With no users there is a single "No users assigned" cell spanning two columns, and
            // no sco rows.
            if (numUsers > 0)
            {
                double percentage = GetPercentageComplete(structure, numUsers, taken);

                // The bar uses the unrounded value. The label rounds away from zero, so 62.5 shows
                // as 63%.
                TableCell cell2 = new TableCell { ColumnSpan = 1, CssClass = "resultBar", Text = string.Format("<span class=\"percBg\"><span class=\"percComp\" style=\"width: {0}%;\"></span></span>", percentage) };
                linerow.Cells.Add(cell2);

                TableCell cell3 = new TableCell { Text = Math.Round(percentage, MidpointRounding.AwayFromZero) + "%" };
                linerow.Cells.Add(cell3);

                AddStructureScoToTable(tbl, structure, level, spacer, numUsers, taken);
            }
            else
            {

                TableCell cell = new TableCell();
                linerow.Cells.Add(cell);
                cell.ColumnSpan = 2;
                cell.Text = "No users assigned";
            }

            return linerow;
        }

        /// <summary>
        /// Adds rows to the table about the titles in the package.
        /// </summary>
        /// <param name="tbl">The table being added to.</param>
        private static void AddStructureScoToTable(Table tbl, Structure structure, int level, char spacer, int numUsers, Dictionary<string, double> taken)
        {
            Dictionary<string, string> titles = structure.GetScoNames();
            foreach (string scoId in titles.Keys)
            {
                TableRow linerow = new TableRow();
                tbl.Rows.Add(linerow);

                // Sco titles are padded to a width of (level + 1) * 4, one step deeper than their
                // structure.
                TableCell linecell = new TableCell { Text = HttpUtility.HtmlEncode(titles[scoId].PadLeft((level + 1) * 4, spacer)) };
                linerow.Cells.Add(linecell);

                double percentage = GetPercentageComplete(scoId, numUsers, taken);

                TableCell cell2 = new TableCell { ColumnSpan = 1, CssClass = "resultBar", Text = string.Format("<span class=\"percBg\"><span class=\"percComp\" style=\"width: {0}%;\"></span></span>", percentage) };
                linerow.Cells.Add(cell2);

                TableCell cell3 = new TableCell { Text = Math.Round(percentage, MidpointRounding.AwayFromZero) + "%" };
                linerow.Cells.Add(cell3);
            }
        }

        /// <summary>
        /// Get the percentage that a sco has been taken.
        /// </summary>
        /// <param name="scoId">The sco to check</param>
        /// <param name="numUsers">The numer of users it could have been taken by</param>
        /// <param name="taken">The status totals for each sco</param>
        /// <returns>The percentage of users that have taken the sco.</returns>
        private static double GetPercentageComplete(string scoId, int numUsers, Dictionary<string, double> taken)
        {
            // A sco missing from taken counts as 0. Otherwise, 3 taken out of 4 users gives 75.
            // The NaN check covers 0 / 0.
            double value = 0.0;
            if (taken.ContainsKey(scoId))
                value = (taken[scoId] / numUsers) * 100;
            if (double.IsNaN(value)) value = 0;
            return value;
        }

        /// <summary>
        /// Get the percentage that a course has been completed.
        /// </summary>
        /// <param name="numUsers">The numer of users it could have been taken by</param>
        /// <param name="taken">The status totals for each sco</param>
        /// <returns>The percentage of a course that has been completed across all registered users.</returns>
        private static double GetPercentageComplete(Structure structure, int numUsers, Dictionary<string, double> taken)
        {
            // The denominator is entries times users. With 5 entries, 4 users and taken values
            // summing to 10, the result is 10 / 20 * 100 = 50. Only NaN from 0 / 0 is reset to 0.
            int totalPossible = structure.CountEntries();
            int totalPossibleForAllUsers = totalPossible * numUsers;

            double sum = 0.0;
            foreach (string val in taken.Keys) sum += taken[val];

            double value = (sum / totalPossibleForAllUsers) * 100;
            if (double.IsNaN(value)) value = 0;
            return value;
        }

        /// <summary>
        /// Writes only the children, without the outer tag the base Render would add.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            RenderContents(writer);
        }
    }
}
