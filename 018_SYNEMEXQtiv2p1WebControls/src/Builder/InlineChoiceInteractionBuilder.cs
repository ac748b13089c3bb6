/*
 * Records an inline choice interaction's answer. When the generator's control is a DropDownList
 * with a selected item, that item's value is stored under ResponseIdentifier for the enclosing
 * item.
 */
using System;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
	public class InlineChoiceInteractionBuilder : Base.Builder<InlineChoiceInteraction>
	{
		public InlineChoiceInteractionBuilder(Base.BaseBuilder parentBuilder, InlineChoiceInteraction qti,
			IQtiRendererControl renderer)
			: base(parentBuilder, qti, renderer)
		{
		}

		protected override void Response(DateTime submittedAt)
		{
			string selectedOption;
			IQtiWebControlGenerator<InlineChoiceInteraction> ctrlGenerator = ControlGenerator;
			if (ctrlGenerator.QtiControl is DropDownList)
			{
				var dropDown = (DropDownList)ctrlGenerator.QtiControl;
				// A SelectedIndex of -1 means no item is selected. Any selected value is recorded
				// as is, including an empty one, because no "-" or empty check is made here.
				if (dropDown.SelectedIndex != -1)
				{
					selectedOption = dropDown.SelectedValue;
					AssessmentItemBuilder assessmentItemBuilder = AssessmentItemBuilder;
					var assessmentItemRefBuilder = (AssessmentItemRefBuilder)assessmentItemBuilder.ParentBuilder;
					Renderer.AssessmentResult.AddSubmittedItemResponse(assessmentItemBuilder.QtiElement, QtiElement.ResponseIdentifier,
						selectedOption, submittedAt);
				}
			}
		}

		protected override IQtiWebControlGenerator<InlineChoiceInteraction> CtrlGenerator()
		{
			// A new generator is created on every call; unlike some sibling builders, nothing is
			// cached.
			return new InlineChoiceInteractionControlGenerator(this, Renderer);
		}
	}
}
