/*
 * Builds the node for an extended text interaction. On submission it stores the text typed into
 * its control as the enclosing item's response under the interaction's response identifier,
 * stamped with the submission time.
 */
using System;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
    public class ExtendedTextInteractionBuilder : Builder<ExtendedTextInteraction>
    {
        public ExtendedTextInteractionBuilder(BaseBuilder parentBuilder, ExtendedTextInteraction qti,
            IQtiRendererControl renderer)
            : base(parentBuilder, qti, renderer)
        {
        }

        protected override void Response(DateTime submittedAt)
        {
            string response;
            IQtiWebControlGenerator<ExtendedTextInteraction> cntrlGenerator = ControlGenerator;
            // Nothing is recorded unless the generator's control is a TextBox, so a null control
            // also records nothing. An empty box still records an empty string.
            if (cntrlGenerator.QtiControl is TextBox)
            {
                response = ((TextBox)cntrlGenerator.QtiControl).Text;
                AssessmentItemBuilder assessmentItemBuilder = this.AssessmentItemBuilder;
                AssessmentItemRefBuilder parentBuilder = (AssessmentItemRefBuilder)assessmentItemBuilder.ParentBuilder;

                this.Renderer.AssessmentResult.AddSubmittedItemResponse(assessmentItemBuilder.QtiElement, 
                    QtiElement.ResponseIdentifier, response, submittedAt);
            }
        }

        protected override IQtiWebControlGenerator<ExtendedTextInteraction> CtrlGenerator()
        {
            return new ExtendedTextInteractionControlGenerator(this, Renderer);
        }
    }
}
