/*
 * Renders a match interaction as a grid inside a container div. The prompt's children come first.
 * Then comes an HtmlTable whose header row lists the targets, and each following row holds one
 * source plus one input per target. The prompt is translated first when the section has
 * translations and the renderer offers a translation callback. An interaction marked incomplete
 * gets a message instead of the table. Otherwise the table becomes QtiControl, and each input
 * carries the pair value "source target" used to identify the chosen association.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    public class MatchInteractionControlGenerator : QtiWebControlGenerator<MatchInteraction>
    {
        #region CONSTRUCTOR
        public MatchInteractionControlGenerator(MatchInteractionBuilder qtiElement, IQtiRendererControl renderer)
            : base(qtiElement, renderer)
        {
        }

        #endregion CONSTRUCTOR

        #region ADD CTRLS TO PARENT

        /// <summary>
        /// The row contains the key for the left and the answers on the right.
        /// E.g. 
        /// 
        /// q1.  a   b   c
        /// </summary>
        protected override void AddCtrlsToParent(Control parent)
        {
            // The item identifier is read from the parent's control tree and used to load the
            // item, whose section decides whether translation applies.
            string itemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
            AssessmentItem currentAssessmentItem = GetCurrentAssessmentItem(itemIdentifier);

            #region Build prompt

            var renderAssessmentTest = Renderer as RenderAssessmentTest;
            // Runs before the prompt children are rendered below, so those children are read after
            // any translation step.
            if (currentAssessmentItem.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true && renderAssessmentTest != null && renderAssessmentTest.GetTranslatedTextMethod != null)
                TranslatePrompt(currentAssessmentItem);
            #endregion Build prompt

            #region Build layout table
            
            var div = new AssessmentElementContainerControl("div", QtiBuilder.QtiElement);
            // Example: parent ID "item1" and response identifier "RESPONSE" give
            // "item1_RESPONSE_p".
            div.ID = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier + "_p";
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

            // The message is added to the parent after the div, and QtiControl is left unset in
            // this case.
            if (QtiBuilder.QtiElement.IsIncomplete)
            {
                var message = new HtmlGenericControl("p");
                message.InnerText = "This question contains no data";
                parent.Controls.Add(message);
            }
            else
            {
                #region Build table for results
                var tbl = new HtmlTable();
                QtiControl = tbl;

                #region Add titles for key column and each target
                var tr = new HtmlTableRow();

                #region Blank td
                // The empty top-left cell sits above the source column so each target title lines
                // up over its input column.
                var td = new HtmlTableCell();
                tr.Cells.Add(td);
                #endregion Blank td

                #region Title columns
                foreach (Choices.SimpleAssociableChoice target in QtiBuilder.QtiElement.Target)
                {
                    td = new HtmlTableCell();
                    foreach (Abstract.BodyElement pe in target.Children)
                    {
                        var bodyElementBuilder = new BodyElementBuilder(QtiBuilder, pe, Renderer, QtiBuilder.QtiElement.ContentPackage);
                        bodyElementBuilder.ControlGenerator.AddControlsToParent(td);
                    }
                    tr.Cells.Add(td);
                }
                tbl.Rows.Add(tr);
                #endregion Title columns
                #endregion Add titles for key column and each target

                #region Add source items and radio buttons
                foreach (Choices.SimpleAssociableChoice source in QtiBuilder.QtiElement.Source)
                {
                    tr = new HtmlTableRow();

                    td = new HtmlTableCell();
                    foreach (Abstract.BodyElement pe in source.Children)
                    {
                        var bodyElementBuilder = new BodyElementBuilder(QtiBuilder, pe, Renderer, QtiBuilder.QtiElement.ContentPackage);
                        bodyElementBuilder.ControlGenerator.AddControlsToParent(td);
                    }
                    tr.Cells.Add(td);

                    foreach (Choices.SimpleAssociableChoice target in QtiBuilder.QtiElement.Target)
                    {
                        td = new HtmlTableCell();
                        // A RadioButton is used when either side may be matched only once,
                        // otherwise a CheckBox. If both sides have MatchMax 1, the grouping below
                        // follows the source.
                        if (source.MatchMax == 1 || target.MatchMax == 1)
                        {
                            var rb = new RadioButton();
                            rb.ID = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier + "_" + source.Identifier + "_" + target.Identifier;
                            // Grouping by source gives one choice per row; grouping by target
                            // gives one choice per column. Example: response "R" with source "S1"
                            // (MatchMax 1) gives group "R_S1", shared by every radio in that row.
                            rb.GroupName = QtiBuilder.QtiElement.ResponseIdentifier + "_" + (source.MatchMax == 1 ? source.Identifier : target.Identifier);
                            // Example: source "S1" and target "T2" give the posted value "S1 T2".
                            rb.InputAttributes["value"] = source.Identifier + " " + target.Identifier;
                            td.Controls.Add(rb);
                        }
                        else
                        {
                            // Checkboxes have no group, so any combination of pairs in the row can
                            // be ticked.
                            var rb = new CheckBox();
                            rb.ID = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier + "_" + source.Identifier + "_" + target.Identifier;
                            rb.InputAttributes["value"] = source.Identifier + " " + target.Identifier;
                            td.Controls.Add(rb);
                        }
                        tr.Cells.Add(td);
                    }
                    tbl.Rows.Add(tr);
                }
                div.Controls.Add(tbl);
                #endregion Add source items and radio buttons
                #endregion Build table for results

                // A paragraph holding a non-breaking space, with class "nbsp", is added to the
                // parent after the interaction.
                var p = new HtmlGenericControl("p") {EnableViewState = false};
                p.InnerHtml = "&nbsp;";
                p.Attributes.Add("class", "nbsp");
                parent.Controls.Add(p);
            }
            #endregion Build layout table

        }
        #endregion ADD CTRLS TO PARENT
    }
}
