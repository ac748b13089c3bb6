/*
 * Turns the posted state of a choice interaction's control into a submitted response in the
 * renderer's assessment result. Response reads the control the generator built according to its
 * type: a single-select list, a capped check-box list or a multi-level drop-down. Answers are
 * keyed by the enclosing item's QTI element and this interaction's response identifier, together
 * with the submission time.
 */
using System;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using System.Collections.Generic;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
	public class ChoiceInteractionBuilder : Base.Builder<ChoiceInteraction>
	{
		/// <summary>
		/// Holds the generator after the first CtrlGenerator call, so later calls return that same
		/// instance.
		/// </summary>
		private ChoiceInteractionControlGenerator _choiceInteractionControlGenerator;

		public ChoiceInteractionBuilder(Base.BaseBuilder parentBuilder, ChoiceInteraction choiceInteraction,
			IQtiRendererControl renderer)
			: base(parentBuilder, choiceInteraction, renderer)
		{
		}

		protected override void Response(DateTime submittedAt)
		{
			var generator = (ChoiceInteractionControlGenerator)ControlGenerator;
			AssessmentItemBuilder assessmentItemBuilder = AssessmentItemBuilder;
			var assessmentItemRefBuilder = (AssessmentItemRefBuilder)assessmentItemBuilder.ParentBuilder;

			// RadioButtonList and DropDownList both derive from ListControl, so a single
			// SelectedItem read serves both.
			if (generator.QtiControl is RadioButtonList || generator.QtiControl is DropDownList)
			{
				ListItem selectedOption = ((ListControl)generator.QtiControl).SelectedItem;
				// A missing selection, an empty value or the value "-" records nothing.
				if (selectedOption != null && !string.IsNullOrEmpty(selectedOption.Value) && selectedOption.Value != "-")
				{
					Renderer.AssessmentResult.AddSubmittedItemResponse(assessmentItemBuilder.QtiElement, QtiElement.ResponseIdentifier,
						selectedOption.Value, submittedAt);
				}
			}
			else if (generator.QtiControl is MaxChoiceCheckBoxList)
			{
				var checkBoxList = (MaxChoiceCheckBoxList)generator.QtiControl;
				var selectedOptions = new List<string>();
				string[] optionOrder = checkBoxList.OptionOrder;
				// Items and OptionOrder are matched by position. If the third box is checked, the
				// identifier at OptionOrder[2] is recorded, not the item's own value.
				for (int i = 0; i < checkBoxList.Items.Count; i++)
				{
					if (checkBoxList.Items[i].Selected)
					{
						selectedOptions.Add(optionOrder[i]);

					}
				}
				// When no box is checked, no response is added at all, rather than an empty list.
				if (selectedOptions.Count > 0)
				{
					Renderer.AssessmentResult.AddSubmittedItemResponse(assessmentItemBuilder.QtiElement,
						QtiElement.ResponseIdentifier, selectedOptions, submittedAt);
				}
			}
			else if (generator.QtiControl is MultiLevelDropDownList)
			{
				string selectedOption = ((MultiLevelDropDownList)generator.QtiControl).SelectedOption;
				// Same rule as the list branch: a null, empty or "-" selection is skipped.
				if (selectedOption != null && !string.IsNullOrEmpty(selectedOption) && selectedOption != "-")
				{
					Renderer.AssessmentResult.AddSubmittedItemResponse(assessmentItemBuilder.QtiElement, QtiElement.ResponseIdentifier,
						selectedOption, submittedAt);
				}
			}
		}

		protected override IQtiWebControlGenerator<ChoiceInteraction> CtrlGenerator()
		{
			// Creates the generator lazily on first use and reuses it afterwards.
			return _choiceInteractionControlGenerator ??
			       (_choiceInteractionControlGenerator = new ChoiceInteractionControlGenerator(this, Renderer));
		}
	}
}
