/*
 * Renders an e-mail interaction inside a div container with its prompt. Outside the result views
 * it adds an e-mail text box, filled with the stored answer, as QtiControl. In the result views it
 * shows the stored answer as a text div instead, and sets no QtiControl.
 */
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
    /// Creates a one-line e-mail TextBox (QtiControl) holding the stored answer; in the result
    /// views the answer is shown as text.
    /// </summary>
    public class EmailInteractionControlGenerator : QtiWebControlGenerator<EmailInteraction>
    {
        public EmailInteractionControlGenerator(EmailInteractionBuilder qtiElement, IQtiRendererControl renderer)
            : base(qtiElement, renderer)
        {
        }

        protected override void AddCtrlsToParent(Control parent)
        {
            var interaction = QtiBuilder.QtiElement;
            var itemIdentifier = QtiBuilder.AssessmentItemBuilder.QtiElement.Identifier;
            // Stored values for this item and response identifier; only the first one is ever
            // shown.
            var responses = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(AssessmentResult, itemIdentifier, interaction.ResponseIdentifier);

            var container = new AssessmentElementContainerControl("div", interaction)
            {
                ID = parent.ID + "_" + interaction.ResponseIdentifier + "_p"
            };
            // The "interaction" class and "_p" ID suffix match the choice interaction's container.
            container.Attributes.Add("class", "interaction");
            parent.Controls.Add(container);

            if (interaction.Prompt != null)
            {
                foreach (var bodyElement in interaction.Prompt.Children)
                {
                    var bodyElementBuilder = new BodyElementBuilder(QtiBuilder, bodyElement, Renderer, interaction.ContentPackage);
                    bodyElementBuilder.ControlGenerator.AddControlsToParent(container);
                }
            }

            // In the result views no input is created, so QtiControl stays unset in this branch.
            if (ChoiceInteractionControlGenerator.IsResultView(RenderingMode))
            {
                // With no stored answer the result view shows only the prompt.
                if (responses.Count > 0)
                {
                    // InnerText is HTML-encoded, so an answer containing markup is shown as text,
                    // not rendered.
                    var display = new HtmlGenericControl("div") { InnerText = responses[0], EnableViewState = false };
                    display.Attributes.Add("class", "textEntry textDisplay response");
                    container.Controls.Add(display);
                }
            }
            else
            {
                // TextMode Email renders an e-mail input, and Columns 60 sets its visible width in
                // characters.
                var textBox = new TextBox { ID = parent.ID + "_" + interaction.ResponseIdentifier, TextMode = TextBoxMode.Email, Columns = 60 };
                if (responses.Count > 0)
                {
                    // Only the first stored value is put in the box.
                    textBox.Text = responses[0];
                }
                container.Controls.Add(textBox);
                QtiControl = textBox;
            }

            // The spacer follows the container in both branches.
            ChoiceInteractionControlGenerator.AddSpacer(parent);
        }
    }
}
