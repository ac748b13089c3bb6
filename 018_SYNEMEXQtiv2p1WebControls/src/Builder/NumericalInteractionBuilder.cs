/*
 * Records a numerical interaction's answer. When the generator's control is a TextBox, its text is
 * stored under ResponseIdentifier for the enclosing item; other control types record nothing.
 */
using System;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using System.Web.UI.WebControls;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
	public class NumericalInteractionBuilder : Base.Builder<NumericalInteraction>
	{
		public NumericalInteractionBuilder(Base.BaseBuilder parentBuilder, NumericalInteraction qti,
			IQtiRendererControl renderer)
			: base(parentBuilder, qti, renderer)
		{
		}

		protected override void Response(DateTime submittedAt)
		{
			string selectedOption;
			IQtiWebControlGenerator<NumericalInteraction> ctrlGenerator = ControlGenerator;
			if (ctrlGenerator.QtiControl is TextBox)
			{
				// The text is recorded untrimmed and unparsed, so "3.5 " or an empty string is
				// stored exactly as entered.
				selectedOption = ((TextBox)ctrlGenerator.QtiControl).Text;
				AssessmentItemBuilder assessmentItemBuilder = AssessmentItemBuilder;
				var assessmentItemRefBuilder = (AssessmentItemRefBuilder)assessmentItemBuilder.ParentBuilder;
				Renderer.AssessmentResult.AddSubmittedItemResponse(assessmentItemBuilder.QtiElement, QtiElement.ResponseIdentifier,
					selectedOption, submittedAt);
			}
		}

		protected override IQtiWebControlGenerator<NumericalInteraction> CtrlGenerator()
		{
			return new NumericalInteractionControlGenerator(this, Renderer);
		}
	}
}
