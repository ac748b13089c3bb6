/*
 * Records a signature interaction's answer. When the generator's control is a TextBox, its text is
 * stored for the enclosing item with the submission time; other control types record nothing.
 */
using System;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using System.Web.UI.WebControls;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
	public class SignatureInteractionBuilder : Base.Builder<SignatureInteraction>
	{
		public SignatureInteractionBuilder(Base.BaseBuilder parentBuilder, SignatureInteraction qti,
			IQtiRendererControl renderer)
			: base(parentBuilder, qti, renderer)
		{
		}

		protected override void Response(DateTime submittedAt)
		{
			string selectedOption;
			IQtiWebControlGenerator<SignatureInteraction> ctrlGenerator = ControlGenerator;
			if (ctrlGenerator.QtiControl is TextBox)
			{
				// The text is taken untrimmed, and an empty value is still recorded.
				selectedOption = ((TextBox)ctrlGenerator.QtiControl).Text;
				AssessmentItemBuilder assessmentItemBuilder = AssessmentItemBuilder;

				var assessmentItemRefBuilder = (AssessmentItemRefBuilder)assessmentItemBuilder.ParentBuilder;
				// Unlike the other text-based builders, this one stores the text under
				// SecondaryResponseIdentifier, not ResponseIdentifier.
				Renderer.AssessmentResult.AddSubmittedItemResponse(assessmentItemBuilder.QtiElement, QtiElement.SecondaryResponseIdentifier,
					selectedOption, submittedAt);
			}
		}

		protected override IQtiWebControlGenerator<SignatureInteraction> CtrlGenerator()
		{
			return new SignatureInteractionControlGenerator(this, Renderer);
		}
	}
}
