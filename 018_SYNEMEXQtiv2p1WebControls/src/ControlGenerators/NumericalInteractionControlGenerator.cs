/*
 * Builds the web controls for a numerical interaction: the interaction's prompt, then a number box
 * for entering an answer, or a read-only view of the stored answer when a result is being shown.
 * AddCtrlsToParent creates an "interaction" container and fills it with the prompt's body
 * elements. It then calls AddInteractionTextToParent, which chooses what to render from
 * RenderingMode and the candidate's stored response values. OutputResponse shows one value and
 * marks it "correct" when it equals the interaction's CorrectValue. The value, marking and
 * encoding rules live in OutputResponse, which both the result view and the preview answer use.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.ResultFinder;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using Control = System.Web.UI.Control;
using Literal = System.Web.UI.WebControls.Literal;
using TextBox = System.Web.UI.WebControls.TextBox;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    public class NumericalInteractionControlGenerator : QtiWebControlGenerator<Interactions.NumericalInteraction>
    {
        public NumericalInteractionControlGenerator(Builder.NumericalInteractionBuilder qtiElement, IQtiRendererControl renderer)
            : base(qtiElement, renderer)
        {
        }

        /// <summary>
        /// Adds the container with the prompt and answer controls to parent, then adds a spacer
        /// paragraph after the container.
        /// </summary>
        protected override void AddCtrlsToParent(Control parent)
        {
            string assessmentItemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
            Qtiv2p1.AssessmentItem assessmentItem = GetCurrentAssessmentItem(assessmentItemIdentifier);
            RenderAssessmentTest renderAssessmentTest = Renderer as RenderAssessmentTest;
            // Prompts are translated only when the renderer is a test renderer with a translation method.
            if (assessmentItem.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true && renderAssessmentTest != null && renderAssessmentTest.GetTranslatedTextMethod != null)
            {
                // Prompt translation runs before the prompt's body elements are turned into
                // controls further down.
                TranslatePrompt(assessmentItem, null);
            }
            // The container ID joins the parent ID, the response identifier and "_p". For parent
            // "item1" and response "RESPONSE" it is "item1_RESPONSE_p". The container then becomes
            // the parent for the answer controls.
            AssessmentElementContainerControl plg = new AssessmentElementContainerControl("div", QtiBuilder.QtiElement) { ID = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier + "_p" };
            plg.Attributes.Add("class", "interaction");
            parent.Controls.Add(plg);
            if (QtiBuilder.QtiElement.Prompt != null)
            {
                // Each prompt child gets its own BodyElementBuilder, and that builder's generator
                // adds its controls into the container in prompt order.
                foreach (Abstract.BodyElement bodelem in QtiBuilder.QtiElement.Prompt.Children)
                {
                    var bodyElementBuilder = new Builder.BodyElementBuilder(QtiBuilder, bodelem, Renderer, QtiBuilder.QtiElement.ContentPackage);
                    bodyElementBuilder.ControlGenerator.AddControlsToParent(plg);
                }
            }
            // The answer controls are added after the prompt, so they appear below it inside the
            // same container.
            AddInteractionTextToParent(plg);
            // The spacer is added to the outer parent, not the container, so it follows the whole
            // interaction. It does not use view state.
            HtmlGenericControl divEnd = new HtmlGenericControl("p");
            divEnd.EnableViewState = false;
            divEnd.InnerHtml = "&nbsp;";
            divEnd.Attributes.Add("class", "nbsp");
            parent.Controls.Add(divEnd);

        }

        /// <summary>
        /// Renders one of three views: a summary table, a read-only answer, or an editable number
        /// box. The view depends on RenderingMode and on what the test renderer supplies. parent is
        /// the interaction container, so the IDs built here are derived from the container's ID.
        /// </summary>
        private void AddInteractionTextToParent(Control parent)
        {
            //This is going to end up with him pulling out the tags attached to the response identifier and populating just the webControl with the answer
            string assessmentItemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
            // Stored answers for this item and response identifier. Only the first entry is ever
            // used, and an empty list means no stored answer.
            List<string> appResponseValues = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(AssessmentResult, assessmentItemIdentifier, QtiBuilder.QtiElement.ResponseIdentifier);

            RenderAssessmentTest renderAssessmentTest = Renderer as RenderAssessmentTest;
            // MultipleResult goes to the summary table only when the test renderer has a table
            // method and at least one result ID. Otherwise MultipleResult falls through to the
            // single-answer view below.
            if (RenderingMode == RenderingMode.MultipleResult && renderAssessmentTest != null && renderAssessmentTest.GetResultTableMethod != null && renderAssessmentTest.ResultIdsForMultipleResultTable != null && renderAssessmentTest.ResultIdsForMultipleResultTable.Count > 0)
            {
                AddSummaryResponseControls(parent, assessmentItemIdentifier, renderAssessmentTest, false);
            }
            else if (RenderingMode == RenderingMode.Result ||
                     RenderingMode == RenderingMode.ResultEditScore ||
                     RenderingMode == RenderingMode.FilteredEditScore ||
                     RenderingMode == RenderingMode.MultipleResult)
            {
                // In the result modes nothing is rendered when there is no stored value or the
                // first value is empty.
                if (appResponseValues.Count > 0)
                {
                    if (!String.IsNullOrEmpty(appResponseValues[0]))
                    {
                        HtmlGenericControl divStart = new HtmlGenericControl("div") { EnableViewState = false };
                        divStart.Attributes.Add("class", "response responseOuter");
                        parent.Controls.Add(divStart);

                        divStart.Controls.Add(new HtmlGenericControl("label") { InnerText = "Your response:", EnableViewState = false });
                        divStart.Controls.Add(new LiteralControl("<br />") { EnableViewState = false });
                        OutputResponse(appResponseValues[0], divStart);
                    }
                }
            }
            else
            {
                //  Get the bit of code that finds the css style for the text box surrounding element.
                Qtiv2p1.AssessmentItem currentItem = GetCurrentAssessmentItem(assessmentItemIdentifier);
                // The box gets "incomplete-mandatory" only when a result exists, the item has a
                // mandatory action, and this interaction's result is not complete. In every other
                // case the class is empty.
                var cssClass = AssessmentResult != null && currentItem.QuestionMandatoryAction != null && !QtiBuilder.QtiElement.IsMyResultComplete(currentItem.Identifier, AssessmentResult) ? "incomplete-mandatory" : "";
                HtmlGenericControl idFix = new HtmlGenericControl("p");
                parent.Controls.Add(idFix);

                // TextBoxMode.Number renders an HTML number input. With parent ID
                // "item1_RESPONSE_p" the box ID becomes "item1_RESPONSE_p_RESPONSE".
                var ctrl = new TextBox
                               {
                                   ID = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier,
                                   Columns = 80,
                                   Rows = 1,
                                   TextMode = TextBoxMode.Number
                               };
                AddClassTo(ctrl, cssClass);
                // A stored value wins even when it is an empty string. The response declaration's
                // default is used only when no value was stored at all.
                if (appResponseValues.Count > 0)
                {
                    ctrl.Text = appResponseValues[0];
                }
                else
                {
                    // Looks up the item's declaration whose identifier matches this interaction's
                    // response identifier. Only the first default value's text is used.
                    Qtiv2p1.Declarations.ResponseDeclaration responseDeclaration = QtiBuilder.AssessmentItemBuilder.QtiElement.ResponseDeclarations.Find(delegate (Qtiv2p1.Declarations.ResponseDeclaration od) { return od.Identifier == QtiBuilder.QtiElement.ResponseIdentifier; });
                    if (responseDeclaration != null && responseDeclaration.DefaultValue != null &&
                        responseDeclaration.DefaultValue.Values != null && responseDeclaration.DefaultValue.Values.Count > 0)
                    {
                        ctrl.Text = responseDeclaration.DefaultValue.Values[0].Text;
                    }
                }

                // Without step="any", a browser number input uses a step of 1 and would reject
                // decimal answers such as 2.5.
                ctrl.Attributes.Add("step", "any");
                idFix.Controls.Add(ctrl);
                // Exposes the box as this generator's QtiControl, the property another generator
                // reads after AddControlsToParent.
                QtiControl = ctrl;

                // In preview, the correct answer is shown under the box only if the renderer
                // allows it and a correct value exists.
                if (RenderingMode == RenderingMode.Preview 
                    && Renderer.ShowCorrectAnswerInPreview 
                    && !string.IsNullOrEmpty(QtiBuilder.QtiElement.CorrectValue))
                {
                    parent.Controls.Add(new LiteralControl { Text= "<br /> Correct:<br />", EnableViewState = false });
                    OutputResponse(QtiBuilder.QtiElement.CorrectValue, parent);
                }
            }
        }

        /// <summary>
        /// Compares the value with CorrectValue by exact string equality. So "2.50" is not marked
        /// correct against "2.5", and nothing is marked correct when CorrectValue is empty.
        /// </summary>
        private void OutputResponse(string responseValue, Control parentControl)
        {
            HtmlGenericControl innerDiv = new HtmlGenericControl("div");
            bool correctResponse = false;
            if (!string.IsNullOrEmpty(QtiBuilder.QtiElement.CorrectValue))
            {
                correctResponse = responseValue == QtiBuilder.QtiElement.CorrectValue;
            }
            innerDiv.Attributes.Add("class", correctResponse ? "textEntry correct textDisplay numericResponse response" : "textentry textDisplay numericResponse response");
            parentControl.Controls.Add(innerDiv);
            var webcontentPresenter = Renderer as System.Web.UI.Control;
            // The value is HTML-encoded only when the renderer is a Control whose page has an
            // Application. Otherwise the literal holds the raw text.
            innerDiv.Controls.Add((webcontentPresenter == null || webcontentPresenter.Page.Application == null) ? new Literal { Text = responseValue, EnableViewState = false } : new Literal { Text = webcontentPresenter.Page.Server.HtmlEncode(responseValue) ,EnableViewState = false});

        }
    }
}
