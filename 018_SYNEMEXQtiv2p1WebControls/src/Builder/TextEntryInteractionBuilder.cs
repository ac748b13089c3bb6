/*
 * Builds the node for a text entry interaction. On submission it stores the value of its HTML
 * input under the interaction's response identifier for the enclosing item, stamped with the
 * submission time.
 */
using System;
using System.Web.UI.HtmlControls;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
    public class TextEntryInteractionBuilder : Builder<TextEntryInteraction>
    {
        public TextEntryInteractionBuilder(BaseBuilder parentBuilder, TextEntryInteraction qti,
         IQtiRendererControl renderer) : base(parentBuilder, qti, renderer)
        {
        }

        protected override void Response(DateTime submittedAt)
        {
            string response;
            IQtiWebControlGenerator<TextEntryInteraction> cntrlGenerator = ControlGenerator;
            // Only an HtmlInputText control is read; for any other control, including null, no
            // response is recorded. An empty input records an empty string.
            if (cntrlGenerator.QtiControl is HtmlInputText)
            {
                response = ((HtmlInputText)cntrlGenerator.QtiControl).Value;
                AssessmentItemBuilder assessmentItemBuilder = this.AssessmentItemBuilder;
                AssessmentItemRefBuilder parentBuilder = (AssessmentItemRefBuilder)assessmentItemBuilder.ParentBuilder;

                this.Renderer.AssessmentResult.AddSubmittedItemResponse(assessmentItemBuilder.QtiElement, QtiElement.ResponseIdentifier, response, submittedAt);
            }
        }

        protected override IQtiWebControlGenerator<TextEntryInteraction> CtrlGenerator()
        {
            return new TextEntryInteractionControlGenerator(this, Renderer);
        }
    }
}
