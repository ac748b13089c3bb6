/*
 * Adds a div container for an assessment test to the page and fills it with the controls of each
 * test part, in TestParts order. Each part gets its own builder, whose generator writes into the
 * shared container.
 */
using System.Web.UI;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    /// <summary>Creates the web page controls for an <see cref="AssessmentTest"/>: a container holding its test parts.</summary>
    public class AssessmentTestControlGenerator : QtiWebControlGenerator<AssessmentTest>
    {
        public AssessmentTestControlGenerator(AssessmentTestBuilder test, IQtiRendererControl renderer)
            : base(test, renderer)
        {
        }

        protected override void AddCtrlsToParent(Control parent)
        {
            // The ID joins the parent's ID and the test identifier, so every control made beneath
            // is prefixed and distinct from other tests under the same parent.
            var container = new AssessmentElementContainerControl("div", QtiBuilder.QtiElement)
            {
                ID = parent.ID + "_" + QtiBuilder.QtiElement.Identifier
            };
            container.Attributes.Add("class", "qtiAssessmentTest");
            // The container is attached to the parent first, so the test parts below are added
            // into a control that is already in the page tree.
            parent.Controls.Add(container);

            foreach (TestPart testPart in QtiBuilder.QtiElement.TestParts)
            {
                // Passing this builder as parent lets the part's builder reach the test it belongs
                // to.
                var testPartBuilder = new TestPartBuilder(QtiBuilder, testPart, Renderer);
                testPartBuilder.ControlGenerator.AddControlsToParent(container);
            }
        }
    }
}
