/*
 * Records a placement interaction's answer. When the generator's control is a DropDownList, the
 * selected item's value is stored under ResponseIdentifier for the enclosing item, stamped with
 * the submission time. Other control types record nothing.
 */
using System;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
	public class PlacementInteractionBuilder : Base.Builder<PlacementInteraction>
	{
		/// <summary>
		/// Holds the generator created on the first CtrlGenerator call, which is returned on every
		/// later call.
		/// </summary>
		private PlacementInteractionControlGenerator _placmentInteractionControlGenerator;

		public PlacementInteractionBuilder(Base.BaseBuilder parentBuilder, PlacementInteraction groupInteraction,
			IQtiRendererControl renderer)
			: base(parentBuilder, groupInteraction, renderer)
		{
		}

		protected override void Response(DateTime submittedAt)
		{
			var generator = (PlacementInteractionControlGenerator)ControlGenerator;
			if (generator.QtiControl is DropDownList)
			{
				ListItem selectedOption = ((ListControl)generator.QtiControl).SelectedItem;
				// A null selection, an empty value or the value "-" is treated as no answer and
				// nothing is recorded.
				if (selectedOption != null && !string.IsNullOrEmpty(selectedOption.Value) && selectedOption.Value != "-")
				{
					AssessmentItemBuilder assessmentItemBuilder = AssessmentItemBuilder;
					var assessmentItemRefBuilder = (AssessmentItemRefBuilder)assessmentItemBuilder.ParentBuilder;
					Renderer.AssessmentResult.AddSubmittedItemResponse(assessmentItemBuilder.QtiElement, QtiElement.ResponseIdentifier,
						selectedOption.Value, submittedAt);
				}
			}
		}

		protected override IQtiWebControlGenerator<PlacementInteraction> CtrlGenerator()
		{
			// Creates the generator once, lazily, and then reuses it.
			return _placmentInteractionControlGenerator ??
			       (_placmentInteractionControlGenerator = new PlacementInteractionControlGenerator(this, Renderer));
		}
	}
}
