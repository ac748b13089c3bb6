/*
 * Builds a custom choice interaction from the choice generator's shared container and list, then
 * adds a labelled text box beside the list for the candidate's own answer. The box is filled from
 * the value stored under the secondary response identifier and is disabled in the result views,
 * like the list.
 */
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.ResultFinder;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    /// <summary>
    /// Creates the controls for a custom choice interaction: the listed choices as for a choice
    /// interaction (QtiControl) plus a box for the candidate's own answer (SecondaryQtiControl): a
    /// TextBox in the ComboBox and TextBox display types, an OtherTextControl otherwise.
    /// </summary>
    public class CustomChoiceInteractionControlGenerator : QtiWebControlGenerator<CustomChoiceInteraction>
    {
        public CustomChoiceInteractionControlGenerator(CustomChoiceInteractionBuilder qtiElement, IQtiRendererControl renderer)
            : base(qtiElement, renderer)
        {
        }

        /// <summary>
        /// The box holding the candidate's own answer.
        /// </summary>
        public Control SecondaryQtiControl { get; set; }

        protected override void AddCtrlsToParent(Control parent)
        {
            var interaction = QtiBuilder.QtiElement;
            var container = ChoiceInteractionControlGenerator.AddContainerAndPrompt(this, QtiBuilder, parent);
            // Same container, prompt and list as a plain choice interaction, including the
            // default-value fallback.
            QtiControl = ChoiceInteractionControlGenerator.AddChoiceControl(this, QtiBuilder, container, parent.ID + "_" + interaction.ResponseIdentifier);

            var itemIdentifier = QtiBuilder.AssessmentItemBuilder.QtiElement.Identifier;
            // Only the first stored value counts; FirstOrDefault yields null when none is stored,
            // which leaves the box empty.
            var answer = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(AssessmentResult, itemIdentifier, interaction.SecondaryResponseIdentifier).FirstOrDefault();

            TextBox textBox;
            // ComboBox and TextBox display types get a plain TextBox; every other display type
            // gets an OtherTextControl, which adds the otherText CSS class.
            if (interaction.DisplayType == CustomChoiceInteraction.DisplayTypeOptions.ComboBox ||
                interaction.DisplayType == CustomChoiceInteraction.DisplayTypeOptions.TextBox)
            {
                textBox = new TextBox();
            }
            else
            {
                textBox = new OtherTextControl();
            }
            // The secondary identifier keeps this ID distinct from the list's ID built from
            // ResponseIdentifier.
            textBox.ID = parent.ID + "_" + interaction.SecondaryResponseIdentifier;
            if (interaction.ExpectedLength.HasValue)
            {
                // Columns sets the visible width only when ExpectedLength is given; otherwise the
                // box keeps its default width.
                textBox.Columns = interaction.ExpectedLength.Value;
            }
            if (answer != null)
            {
                textBox.Text = answer;
            }
            // In result views the box is disabled but still shows the stored answer.
            textBox.Enabled = !ChoiceInteractionControlGenerator.IsResultView(RenderingMode);

            // The label is static text, so it is kept out of view state.
            container.Controls.Add(new HtmlGenericControl("label") { InnerText = "Other: ", EnableViewState = false });
            container.Controls.Add(textBox);
            SecondaryQtiControl = textBox;

            // The spacer is added to the parent after the container, as for a plain choice
            // interaction.
            ChoiceInteractionControlGenerator.AddSpacer(parent);
        }
    }
}
