/*
 * Renders an item body by building a BodyElementBuilder for each child, in order, and adding its
 * controls to the parent, passing the body's content package along. When the item's section has
 * translations and the renderer is a RenderAssessmentTest with a translation callback, the first
 * non-interaction child is replaced by translated markup parsed into an XhtmlElement.
 */
using System;
using System.Web.UI;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    public class ItemBodyControlGenerator : QtiWebControlGenerator<ItemBody>
    {
        public ItemBodyControlGenerator(ItemBodyBuilder qtiElement, IQtiRendererControl renderer)
            : base(qtiElement, renderer)
        {
        }

        /// <summary>
        /// Example: "hELLO wORLD" becomes "Hello world". An empty string throws, because
        /// Substring(0, 1) needs at least one character.
        /// </summary>
        internal static string CapitaliseFirstLetterDecapitaliseRest(string text)
        {
            //Return the first char capitalized, and the rest, lowercase.
            return text.Substring(0, 1).ToUpperInvariant() + text.Substring(1).ToLower();
        }


        #region ADD CONTROL TO PARENT

        protected override void AddCtrlsToParent(Control parent)
        {
            string itemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
            AssessmentItem currentAssessmentItem = GetCurrentAssessmentItem(itemIdentifier);

            var renderAssessmentTest = Renderer as RenderAssessmentTest;

            // False whenever any link in the item, section or renderer chain is null, so rendering
            // then proceeds without translation.
            bool translate = currentAssessmentItem.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true && renderAssessmentTest != null && renderAssessmentTest.GetTranslatedTextMethod != null;

            foreach (var element in QtiBuilder.QtiElement.Children)
            {
                Abstract.BodyElement bodyNode = element;

                if (element is Abstract.Interaction == false && translate)
                {
                    #region Translate body node

                    // The item has one body translation (a single element): it stands in for the
                    // first non-interaction child only, and the children after it render as they are.
                    translate = false;
                    // The callback is keyed by section identifier, the fixed part name "Body" and
                    // the item's GUID. A null result keeps the original child.
                    var translatedText = renderAssessmentTest.GetTranslatedTextMethod(currentAssessmentItem.ParentAssessmentItemRef.Section.Identifier, "Body", currentAssessmentItem.GuidIdentifier);

                    if (translatedText != null)
                    {
                        // The wrapper is created in the body's own document so the parsed nodes
                        // belong to it. Only the first child of the translated markup becomes the
                        // rendered element.
                        var tempXml = QtiBuilder.QtiElement.QtiXml.OwnerDocument.CreateElement("temp");
                        tempXml.InnerXml = translatedText;

                        bodyNode = new Xhtml.XhtmlElement(tempXml.FirstChild as System.Xml.XmlElement);
                    }

                    #endregion Translate body node
                }

                BodyElementBuilder bodyElementBuilder = new BodyElementBuilder(QtiBuilder, bodyNode, Renderer, QtiBuilder.QtiElement.ContentPackage);

                bodyElementBuilder.ControlGenerator.AddControlsToParent(parent);
            }
        }
        #endregion ADD CONTROL TO PARENT
    }
}
