/*
 * Renders one assessment item reference as a div container and, when the reference has its item
 * loaded, hands that item to an AssessmentItemBuilder whose generator fills the div. The container
 * ID joins the parent's ID and the reference's identifier, read through SectionPart. The div is
 * added even when no item is attached, so it can stay empty.
 */
using System.Web.UI;

using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    public class AssessmentItemRefControlGenerator : QtiWebControlGenerator<AssessmentItemRef>
    {
        public AssessmentItemRefControlGenerator(AssessmentItemRefBuilder qtiElement, IQtiRendererControl renderer)
            : base(qtiElement, renderer)
        {

        }

        protected override void AddCtrlsToParent(Control parent)
        {
            AssessmentElementContainerControl itemRefContainerDiv = new AssessmentElementContainerControl("div", QtiBuilder.QtiElement)
            {
                ID = parent.ID + "_" + ((SectionPart)QtiBuilder.QtiElement).Identifier,
                QtiElementIdentifier = ((SectionPart)QtiBuilder.QtiElement).Identifier
            };

            parent.Controls.Add(itemRefContainerDiv);

            if (QtiBuilder.QtiElement.AssessmentItem != null)
            {
                // The new item builder takes this reference builder as its parent.
                AssessmentItemBuilder assessmentItemBuilder =
                    new AssessmentItemBuilder(this.QtiBuilder, QtiBuilder.QtiElement.AssessmentItem, this.Renderer);
                assessmentItemBuilder.ControlGenerator.AddControlsToParent(itemRefContainerDiv);
            }
        }
    }
}
