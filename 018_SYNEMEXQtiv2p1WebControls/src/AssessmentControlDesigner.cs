/*
 * Gives the design surface fixed placeholder markup in place of rendering the composite assessment
 * control.
 */
using System.Web.UI.Design.WebControls;

namespace SYNEMEX.Qtiv2p1.WebControls
{
    public class AssessmentControlDesigner : CompositeControlDesigner
    {
        public override string GetDesignTimeHtml()
        {
            return "<div class=\"qtiAssessmentTest\">QTI renderer here.</div>";
        }
    }
}
