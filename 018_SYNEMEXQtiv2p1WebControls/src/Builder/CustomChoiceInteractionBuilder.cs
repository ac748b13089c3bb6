/*
 * Records a custom choice interaction's answer in two parts. First the primary control is read
 * exactly as for a plain choice interaction (single-select list, capped check-box list or
 * multi-level drop-down), and the result is stored under ResponseIdentifier. Then the free text of
 * the secondary control is read. For ComboBox and TextBox display types, text that matches a
 * predefined choice also stores that choice's identifier under ResponseIdentifier. Any non-blank
 * text is stored under SecondaryResponseIdentifier.
 */
using System.Collections.Generic;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Choices;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using System;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
    public class CustomChoiceInteractionBuilder : Base.Builder<CustomChoiceInteraction>
    {
        /// <summary>
        /// Caches the generator from the first CtrlGenerator call, so later calls return the same
        /// instance.
        /// </summary>
        private CustomChoiceInteractionControlGenerator _customChoiceInteractionControlGenerator;

        public CustomChoiceInteractionBuilder(Base.BaseBuilder parentBuilder, CustomChoiceInteraction customChoiceInteraction,
            IQtiRendererControl renderer)
            : base(parentBuilder, customChoiceInteraction, renderer)
        {
        }

        protected override void Response(DateTime submittedAt)
        {
            var generator = (CustomChoiceInteractionControlGenerator)ControlGenerator;
            AssessmentItemBuilder assessmentItemBuilder = AssessmentItemBuilder;
            var assessmentItemRefBuilder = (AssessmentItemRefBuilder)assessmentItemBuilder.ParentBuilder;

            // Both list types share ListControl.SelectedItem. A null, empty or "-" value records
            // nothing.
            if (generator.QtiControl is RadioButtonList || generator.QtiControl is DropDownList)
            {
                ListItem selectedOption = ((ListControl)generator.QtiControl).SelectedItem;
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
                // Checked items are mapped by index into OptionOrder. For example, with boxes 0
                // and 2 checked, OptionOrder[0] and OptionOrder[2] are recorded as one list.
                for (int i = 0; i < checkBoxList.Items.Count; i++)
                {
                    if (checkBoxList.Items[i].Selected)
                    {
                        selectedOptions.Add(optionOrder[i]);
                    }
                }
                // No response is added when nothing is checked.
                if (selectedOptions.Count > 0)
                {
                    Renderer.AssessmentResult.AddSubmittedItemResponse(assessmentItemBuilder.QtiElement, QtiElement.ResponseIdentifier,
                        selectedOptions, submittedAt);
                }
            }
            else if (generator.QtiControl is MultiLevelDropDownList)
            {
                string selectedOption = ((MultiLevelDropDownList)generator.QtiControl).SelectedOption;
                // A null, empty or "-" multi-level selection is skipped.
                if (selectedOption != null && !string.IsNullOrEmpty(selectedOption) && selectedOption != "-")
                {
                    Renderer.AssessmentResult.AddSubmittedItemResponse(assessmentItemBuilder.QtiElement, QtiElement.ResponseIdentifier,
                        selectedOption, submittedAt);
                }
            }

            //handle  custom response
            string customAnswer = "";
            // For these display types the secondary control must be a TextBox; otherwise the cast
            // throws InvalidCastException.
            if (QtiElement.DisplayType == CustomChoiceInteraction.DisplayTypeOptions.ComboBox ||
                QtiElement.DisplayType == CustomChoiceInteraction.DisplayTypeOptions.TextBox)
            {
                customAnswer = ((TextBox)generator.SecondaryQtiControl).Text;

                //check if customAnswer is a predifined value, then keep that value as answer
                foreach (SimpleChoice choice in QtiElement.SimpleChoices)
                {
                    // Matching ignores surrounding whitespace and letter case. Typing " Blue "
                    // matches a choice whose text is "blue", and that choice's identifier is added
                    // as a primary response alongside any selection recorded above.
                    if (customAnswer.Trim().ToLower() == choice.Text.Trim().ToLower())
                    {
                        Renderer.AssessmentResult.AddSubmittedItemResponse(assessmentItemBuilder.QtiElement, QtiElement.ResponseIdentifier,
                            choice.Identifier, submittedAt);
                        // Only the first matching choice is recorded.
                        break;
                    }
                }
            }
            else
            {
                //handle text
                customAnswer = ((OtherTextControl)generator.SecondaryQtiControl).Text;
            }

            // The typed text is stored as the secondary response even when it matched a predefined
            // choice above; blank or whitespace-only text is dropped.
            if (!string.IsNullOrWhiteSpace(customAnswer))
            {
                Renderer.AssessmentResult.AddSubmittedItemResponse(assessmentItemBuilder.QtiElement, QtiElement.SecondaryResponseIdentifier,
                            customAnswer, submittedAt);
            }
        }

        protected override IQtiWebControlGenerator<CustomChoiceInteraction> CtrlGenerator()
        {
            return _customChoiceInteractionControlGenerator ??
                   (_customChoiceInteractionControlGenerator = new CustomChoiceInteractionControlGenerator(this, Renderer));
        }
    }
}
