/*
 * Builds the node for a Likert interaction. On submission it reads the answers back from the table
 * its control generator produced. Each body row contributes the value of its first checked radio
 * button, and the collected list is stored as one response for the interaction.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.Builder
{
    public class LikertInteractionBuilder : Builder<LikertInteraction>
    {
        public LikertInteractionBuilder(BaseBuilder parentBuilder, LikertInteraction qti,
         IQtiRendererControl renderer) : base(parentBuilder, qti, renderer)
        {
        }

        protected override IQtiWebControlGenerator<LikertInteraction> CtrlGenerator()
        {
            return new LikertInteractionControlGenerator(this, Renderer);
        }

        protected override void Response(DateTime submittedAt)
        {
            LikertInteractionControlGenerator likertGen = (LikertInteractionControlGenerator)ControlGenerator;

            List<string> responses = new List<string>();
            // Nothing is recorded when no control exists. The control is cast to Table, so any
            // other type throws.
            if (ControlGenerator.QtiControl != null )
            {
                Table table = (Table)likertGen.QtiControl;
                foreach (TableRow row in table.Rows)
                {
                    if (row.TableSection != TableRowSection.TableHeader)
                    {
                        // Cell 0 is skipped, and only the first control of each cell is checked. A
                        // row with no checked button adds nothing, so three rows with one
                        // unanswered give two values.
                        for (int i = 1; i < row.Cells.Count; i++)
                        {
                            RadioButton radioButton = (row.Cells[i].Controls[0] as RadioButton);
                            if (radioButton != null && radioButton.Checked)
                            {
                                responses.Add(radioButton.InputAttributes["value"]);
                                break;
                            }
                        }
                    }
                }

                // The list is recorded even when it is empty.
                this.Renderer.AssessmentResult.AddSubmittedItemResponse(AssessmentItemBuilder.QtiElement, QtiElement.ResponseIdentifier,
                    responses, submittedAt);
            }
        }
    }
}
