/*
 * Renders a hottext interaction as web controls. It first translates the prompt when it can, then
 * builds a container div and renders the prompt into it. Next it rewrites every qti:hottext node
 * in the interaction's XML into a selectable node and renders the rewritten children into the same
 * div. The rewrite must run before the children are rendered, because the body element builders
 * read that XML. A spacer paragraph follows the div.
 */
using System.Web.UI;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using SYNEMEX.Qtiv2p1.Xhtml;
using SYNEMEX.Qtiv2p1.WebControls.Builder;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    public class HottextInteractionControlGenerator : QtiWebControlGenerator<HottextInteraction>
    {        
        public HottextInteractionControlGenerator(HottextInteractionBuilder qtiElement, IQtiRendererControl renderer)
            : base(qtiElement, renderer)
        {
            
        }

        protected override void AddCtrlsToParent(Control parent)
        {
            #region Build prompt

            string itemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
            AssessmentItem currentAssessmentItem = GetCurrentAssessmentItem(itemIdentifier);

            var renderAssessmentTest = Renderer as RenderAssessmentTest;
            // Translation runs only when three things hold: the item's section reports
            // translations, the renderer is a RenderAssessmentTest, and that renderer has a
            // translation delegate. Otherwise the prompt is left as it is.
            if (currentAssessmentItem.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true && renderAssessmentTest != null && renderAssessmentTest.GetTranslatedTextMethod != null)
                TranslatePrompt(currentAssessmentItem);
            #endregion Build prompt

            // The ID joins the parent's ID, the response identifier and "_p". With parent "item1"
            // and response "RESPONSE" it becomes "item1_RESPONSE_p".
            var div = new AssessmentElementContainerControl("div", QtiBuilder.QtiElement) {ID = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier + "_p"};
            div.Attributes.Add("class", "response");
            div.Attributes.Add("class", "interaction");
            parent.Controls.Add(div);

            if (QtiBuilder.QtiElement.Prompt != null)
            {
                foreach (Abstract.BodyElement pe in QtiBuilder.QtiElement.Prompt.Children)
                {
                    var bodyElementBuilder = new BodyElementBuilder(QtiBuilder, pe, Renderer, QtiBuilder.QtiElement.ContentPackage);
                    bodyElementBuilder.ControlGenerator.AddControlsToParent(div);
                }
            }
            // Edits the children's XML in place, so the body element builders below see the
            // converted nodes instead of the raw qti:hottext elements.
            ConvertHottextNodesToHtml(QtiBuilder.QtiElement.Children);

            foreach (var pe in QtiBuilder.QtiElement.Children)
            {
                var bodyElementBuilder = new BodyElementBuilder(QtiBuilder, pe, Renderer, QtiBuilder.QtiElement.ContentPackage);
                bodyElementBuilder.ControlGenerator.AddControlsToParent(div);
            }

            // This non-breaking-space paragraph with class "nbsp" goes into parent as a sibling
            // after the div. Its view state is off because its content is fixed.
            var p = new System.Web.UI.HtmlControls.HtmlGenericControl("p") {EnableViewState = false};
            p.InnerHtml = "&nbsp;";
            p.Attributes.Add("class", "nbsp");
            parent.Controls.Add(p);
        }

        private void ConvertHottextNodesToHtml(System.Collections.Generic.IEnumerable<Abstract.BodyElement> nodes)
        {
            // A MaxChoices of exactly 1 gives "radio". Any other value, 0 included, gives
            // "checkbox".
            string hottextType = (QtiBuilder.QtiElement.MaxChoices == 1) ?  "radio" : "checkbox";

            foreach (var bodyElement in nodes)
            {
                // build selectable hottext
                var htNodeList = bodyElement.QtiXml.SelectNodes("descendant-or-self::qti:hottext", bodyElement.NamespaceManager);
                // The XPath matches the element itself as well as nested hottext, and it resolves
                // the qti prefix through the element's namespace manager.
                if (htNodeList != null)
                    foreach (System.Xml.XmlNode hottextNode in htNodeList)
                    {
                        var newHottextNode = new Choices.Hottext(hottextNode as System.Xml.XmlElement)
                            .CreateXmlNode(bodyElement.QtiXml.OwnerDocument, QtiBuilder.QtiElement.ResponseIdentifier, hottextType);

                        // A hottext node without a parent cannot be replaced, so it is left
                        // unchanged in the XML.
                        if (hottextNode.ParentNode != null)
                        {
                            hottextNode.ParentNode.ReplaceChild(newHottextNode, hottextNode);
                        }
                    }
            }

        }


    }
}
