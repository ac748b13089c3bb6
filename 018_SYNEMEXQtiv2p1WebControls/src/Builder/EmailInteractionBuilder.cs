/*
 * Reads an e-mail interaction's TextBox and stores its text as the response under the
 * interaction's ResponseIdentifier; any other control type records nothing.
 */
using System;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using System.Web.UI.WebControls;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
	public class EmailInteractionBuilder : Base.Builder<EmailInteraction>
	{
		public EmailInteractionBuilder(Base.BaseBuilder parentBuilder, EmailInteraction qti, IQtiRendererControl renderer)
			: base(parentBuilder, qti, renderer)
		{
		}

		protected override void Response(DateTime submittedAt)
		{
			string selectedOption;
			IQtiWebControlGenerator<EmailInteraction> ctrlGenerator = ControlGenerator;
			if (ctrlGenerator.QtiControl is TextBox)
			{
				// Leading and trailing whitespace is trimmed. The result is stored even when it is
				// empty, unlike the list-based builders, which skip empty selections.
				selectedOption = ((TextBox)ctrlGenerator.QtiControl).Text.Trim();
				AssessmentItemBuilder assessmentItemBuilder = AssessmentItemBuilder;
				var assessmentItemRefBuilder = (AssessmentItemRefBuilder)assessmentItemBuilder.ParentBuilder;
				Renderer.AssessmentResult.AddSubmittedItemResponse(assessmentItemBuilder.QtiElement, QtiElement.ResponseIdentifier,
					selectedOption, submittedAt);
			}
		}

		protected override IQtiWebControlGenerator<EmailInteraction> CtrlGenerator()
		{
			return new EmailInteractionControlGenerator(this, Renderer);
		}
	}
}
