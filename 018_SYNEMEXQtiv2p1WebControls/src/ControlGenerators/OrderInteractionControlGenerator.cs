using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using KeyValuePair = System.Collections.Generic.KeyValuePair<string, string>;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    /// <summary>Creates the web page controls for a <see cref="OrderInteraction" />.</summary>
    public class OrderInteractionControlGenerator : QtiWebControlGenerator<OrderInteraction>
    {
        /// <summary>Initializes a new instance of the <see cref="OrderInteractionControlGenerator" /> class.</summary>
        /// <param name="qtiElement">The qti element.</param>
        /// <param name="renderer">The qti control.</param>
        /// <exception cref="System.ArgumentException">If either parameter is null</exception>
        public OrderInteractionControlGenerator(OrderInteractionBuilder qtiElement, IQtiRendererControl renderer) : base(qtiElement, renderer)
        {
        }

        /// <summary>Adds the ctrls to parent.</summary>
        /// <param name="parent">The parent.</param>
        protected override void AddCtrlsToParent(Control parent)
        {
            // The item is looked up by the identifier found on the parent control, so the parent
            // must already sit inside an item's control tree.
            var currentAssessmentItemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
            var assessmentItem = GetCurrentAssessmentItem(currentAssessmentItemIdentifier);

            var wholeTestRenderer = Renderer as RenderAssessmentTest;
            if (assessmentItem.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true && wholeTestRenderer != null && wholeTestRenderer.GetTranslatedTextMethod != null)  // translation for item
            {
                // Translation runs before the prompt is rendered below, because it replaces the
                // Prompt object that the rendering loop reads.
                TranslatePrompt(assessmentItem);
            }

            //Create a div to hold the Choices
            var interactionContainer = new AssessmentElementContainerControl("div", QtiBuilder.QtiElement)
            {
                ID = parent.ID + "_" + ((Interaction) QtiBuilder.QtiElement).ResponseIdentifier + "_p"
            };
            // The ID ends in "_p" and joins the parent ID with the response identifier, so two
            // interactions under one parent differ only by their response identifiers.
            interactionContainer.Attributes.Add("class", "interaction");
            parent.Controls.Add(interactionContainer); //Add  to the parent

            // Render the Prompt if there is one
            if (((BlockInteraction) QtiBuilder.QtiElement).Prompt != null)
            {
                var prompt = ((BlockInteraction) QtiBuilder.QtiElement).Prompt;
                // Each child of the prompt gets its own builder and generator, so mixed prompt
                // content is rendered by the generator matching each element type.
                foreach (BodyElement child in ((BodyElement) prompt).Children)
                {
                    // Create a BodyElementBuilder that can be used to build a control for the body element
                    var bodyElementBuilder = new BodyElementBuilder(QtiBuilder, child, Renderer, QtiBuilder.QtiElement.ContentPackage);

                    //Build Controls And Add to interactionContainer
                    bodyElementBuilder.ControlGenerator.AddControlsToParent(interactionContainer);
                }
            }

            // This trailing paragraph holds a non-breaking space so it keeps height; it is added
            // to the parent, after the interaction container rather than inside it.
            var p = new HtmlGenericControl("p") {EnableViewState = false};
            p.InnerHtml = "&nbsp;"; //Hack
            p.Attributes.Add("class", "nbsp");
            parent.Controls.Add(p);
        }
    }
}
