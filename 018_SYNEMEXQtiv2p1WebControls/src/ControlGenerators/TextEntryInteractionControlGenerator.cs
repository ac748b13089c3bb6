using System.Web.UI.HtmlControls;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using Control = System.Web.UI.Control;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    /// <summary>Creates the web page controls for a <see cref="TextEntryInteraction"/>.</summary>
    public class TextEntryInteractionControlGenerator : QtiWebControlGenerator<TextEntryInteraction>
    {
        /// <summary>Initializes a new instance of the <see cref="TextEntryInteractionControlGenerator" /> class.</summary>
        /// <param name="qtiElement">The qti element.</param>
        /// <param name="renderer">The qti control.</param>
        /// <exception cref="System.ArgumentException">If either parameter is null</exception>
        public TextEntryInteractionControlGenerator(TextEntryInteractionBuilder qtiElement, IQtiRendererControl renderer) : base(qtiElement, renderer)
        {
        }

        /// <summary>Create the web page controls for the text entry interaction.</summary>
        /// <param name="parent">The parent.</param>
        protected override void AddCtrlsToParent(Control parent)
        {
            //Create HtmlInput for Text area
            var currentAssessmentItemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
            // The item comes from the identifier on the parent control; in a single-item
            // assessment the whole item is returned instead.
            var assessmentItem = GetCurrentAssessmentItem(currentAssessmentItemIdentifier);

            var wholeTestRenderer = Renderer as RenderAssessmentTest;
            // Translation applies only when the renderer is a RenderAssessmentTest and the item has a section.
            if (wholeTestRenderer != null && assessmentItem.ParentAssessmentItemRef != null && assessmentItem.ParentAssessmentItemRef.Section != null
                && assessmentItem.ParentAssessmentItemRef.Section.TranslationsAvailable && wholeTestRenderer.GetTranslatedTextMethod != null)  // translation for item
            {
                // The translated prompt replaces the interaction's Prompt object before anything
                // else reads it.
                TranslatePrompt(assessmentItem);
            }

            //Create a div to hold the interaction
            var interactionContainer = new AssessmentElementContainerControl("div", QtiBuilder.QtiElement)
            {
                ID = parent.ID + "_" + ((Interaction) QtiBuilder.QtiElement).ResponseIdentifier + "_p"
            };
            interactionContainer.Attributes.Add("class", "interaction");
            parent.Controls.Add(interactionContainer); //Add  to the parent

            // The input name is the parent's UniqueID joined directly to the response identifier
            // with no separator, which is the key under which the posted value arrives.
            var textEntryHtml = new HtmlInputText
            {
                Name = parent.UniqueID + ((Interaction) QtiBuilder.QtiElement).ResponseIdentifier
            };

            // The input is exposed as QtiControl so other code can reach the answer field itself
            // rather than its container.
            QtiControl = textEntryHtml;
            if (QtiBuilder.QtiElement.ExpectedLength != null)
            {
                // ExpectedLength sets the visible width in characters; it does not limit how much
                // can be typed.
                textEntryHtml.Size = QtiBuilder.QtiElement.ExpectedLength.Value;
            }
            interactionContainer.Controls.Add(textEntryHtml);

            // This spacer paragraph goes on the parent after the interaction container, matching
            // the order interaction layout.
            var p = new HtmlGenericControl("p") {EnableViewState = false};
            p.InnerHtml = "&nbsp;"; //Hack
            p.Attributes.Add("class", "nbsp");
            parent.Controls.Add(p);
       }
    }
}
