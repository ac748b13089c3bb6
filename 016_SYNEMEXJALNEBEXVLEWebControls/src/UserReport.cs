/*
 * Renders a learning progress report for one user as an indented table, working down from the
 * user's top-level structures. The User property keeps only the user's Id in ViewState, reloads
 * the user from it on later requests, and rebuilds the child controls when set.
 * CreateChildControls adds a panel, heading and table, then calls AddLearningToTable for each
 * top-level structure. That method adds a row with a progress bar and percentage. It then adds
 * either one row per SCO, for a structure with a manifest, or recurses into each child structure
 * one level deeper.
 */
using System;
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
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:UserReport runat=\"server\" />")]
    public class UserReport : VleReportBase
    {
        private User _user;

        [Bindable(true)]
        [Localizable(false)]
        public User User
        {
            // When no user is cached, as after a postback, the user is loaded again by the Guid
            // saved in ViewState; with no saved Id it stays null.
            get
            {
                if (_user == null)
                {
                    var userId = ViewState["UserId"] as Guid?;
                    if (userId != null)
                        _user = User.GetById(userId.Value);
                }
                return _user;
            }
            set
            {
                // Only the Id goes to ViewState, and null clears it; RecreateChildControls
                // rebuilds the table at once for the new user.
                ViewState["UserId"] = value == null ? (Guid?)null : value.Id;
                _user = value;
                RecreateChildControls();
            }
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();

            if (User != null)
            {               
                var container = new Panel { CssClass = "elearningReports clearfix" };
                Controls.Add(container);

                var heading2 = new HtmlGenericControl("h5") { InnerText = "Learning progress" };

                container.Controls.Add(heading2);

                var tbl = new Table();

                tbl.Attributes.Add("summary", "");

                container.Controls.Add(tbl);

                // results
                if (User.Id != null)
                {
                    var structures = Structure.GetTopLevelByUser(User);
                    // The message is added after the table, which stays in the panel with no rows.
                    if (structures.Count == 0)
                        container.Controls.Add(new Literal { Text = "This user has not been assigned any elearning." });
                    else
                    {
                        // Starts at level 0 with a non-breaking space as spacer, so nested names
                        // are indented by characters HTML does not collapse.
                        foreach (var structure in structures)
                            AddLearningToTable(tbl, structure, User, '\u00A0', 0);
                    }
                }
            }

        }

        private static void AddLearningToTable(Table tbl, Structure structure, User user, char spacer, int level)
        {
            var row = new TableRow();
            tbl.Rows.Add(row);

            // Indent is four spacer characters per level, so level 2 puts eight before the encoded
            // name.
            var cell = new TableCell { Text = new string(spacer, level * 4) + HttpUtility.HtmlEncode(structure.Name), CssClass = "unitname" };
            row.Cells.Add(cell);

            var bar = new TableCell { ColumnSpan = 1, CssClass = "resultBar" };
            row.Cells.Add(bar);

            var links = structure.CountEntries();

            if (user.Id != null)
            {
                var progress = structure.GetProgress(user.Id.Value);
                // The inner span's width is the progress as a CSS percentage, so 60 fills 60% of
                // the bar.
                bar.Text = "<span class=\"percBg\"><span class=\"percComp\" style=\"width: " + progress + "%;\"></span></span>";

                var penultimate = new TableCell { ColumnSpan = 1, Text = progress + "%", CssClass = "unitpercent" };
                row.Cells.Add(penultimate);

                if (structure.HasManifest)
                {
                    var scos = structure.GetScoNames();

                    var timespent = structure.GetScoTimeSpentByUser(user);

                    var status = structure.GetScoStatusByUser(user);

                    // One row per key from GetScoNames, indented one level deeper, with a
                    // right-aligned two-column cell filled by AddChildStatusToControl from this
                    // user's status and time spent.
                    foreach (var sco in scos.Keys)
                    {
                        var childRow = new TableRow();
                        tbl.Rows.Add(childRow);
                        var scoCell = new TableCell { Text = new string(spacer, (level + 1) * 4) + HttpUtility.HtmlEncode(scos[sco]), CssClass = "sconame" };
                        childRow.Cells.Add(scoCell);
                        var statusCell = new TableCell { ColumnSpan = 2 };
                        statusCell.Attributes.Add("style", "text-align: right;");
                        childRow.Cells.Add(statusCell);
                        AddChildStatusToControl(statusCell, sco, status, timespent);
                    }
                }
                else
                {
                    if (structure.Id != null)
                    {
                        // Each child structure is added one level deeper; recursion stops at
                        // structures with a manifest, no Id or no children.
                        var childStructures = Structure.GetByUser(user, structure.Id.Value);

                        foreach (var childStructure in childStructures)
                        {
                            AddLearningToTable(tbl, childStructure, user, spacer, level + 1);
                        }

                    }
                }


            }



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
