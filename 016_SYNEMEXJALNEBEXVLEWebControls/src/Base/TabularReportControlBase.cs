/*
 * Static helpers that create the results table and the CSS-classed panel that tabular report
 * controls place it in.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using SYNEMEX.Library.ExtensionMethodCollection;

namespace SYNEMEX.JALNEBEX.VLE.WebControls.Base
{
    public class TabularReportControlBase : VleReportBase
    {
        protected static Table ResultsTable()
        {
            // The fixed ID allows only one such table per naming container.
            var tblResults = new Table
            {
                ID = "tblResults",
                Width = Unit.Percentage(100),
            };
            tblResults.Attributes.Add("summary", "");
            return tblResults;
        }

        protected static Panel ContainingPanel()
        {
            var containingPanel = new Panel { CssClass = "elearningReports clearfix" };
            return containingPanel;
        }
    }
}
