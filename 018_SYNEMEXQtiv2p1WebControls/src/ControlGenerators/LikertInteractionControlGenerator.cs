using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.ResultFinder;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    /// <summary>
    /// Creates a Likert rating matrix: a Table with a header row of the scale (the inner match
    /// interaction's targets) and one row a statement (its sources), each cell holding a
    /// RadioButton whose value is "statement scale", the pair the mapping scores.
    /// </summary>
    public class LikertInteractionControlGenerator : QtiWebControlGenerator<LikertInteraction>
    {
        public LikertInteractionControlGenerator(LikertInteractionBuilder qtiElement, IQtiRendererControl renderer)
            : base(qtiElement, renderer)
        {
        }

        protected override void AddCtrlsToParent(Control parent)
        {
            var interaction = QtiBuilder.QtiElement;
            var match = interaction.InnerMatchInteraction;
            var itemIdentifier = QtiBuilder.AssessmentItemBuilder.QtiElement.Identifier;
            var responses = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(AssessmentResult, itemIdentifier, interaction.ResponseIdentifier);

            var container = new AssessmentElementContainerControl("div", interaction)
            {
                ID = parent.ID + "_" + interaction.ResponseIdentifier + "_p"
            };
            container.Attributes.Add("class", "interaction likert");
            parent.Controls.Add(container);

            if (match.Prompt != null)
            {
                foreach (var bodyElement in match.Prompt.Children)
                {
                    var bodyElementBuilder = new BodyElementBuilder(QtiBuilder, bodyElement, Renderer, interaction.ContentPackage);
                    bodyElementBuilder.ControlGenerator.AddControlsToParent(container);
                }
            }

            var table = new Table { ID = parent.ID + "_" + interaction.ResponseIdentifier };
            var header = new TableHeaderRow { TableSection = TableRowSection.TableHeader };
            header.Cells.Add(new TableHeaderCell());
            foreach (var target in match.Target)
            {
                header.Cells.Add(new TableHeaderCell { Text = ChoiceText(target) });
            }
            table.Rows.Add(header);

            var enabled = !ChoiceInteractionControlGenerator.IsResultView(RenderingMode);
            foreach (var source in match.Source)
            {
                var row = new TableRow();
                row.Cells.Add(new TableCell { Text = ChoiceText(source) });
                foreach (var target in match.Target)
                {
                    var value = source.Identifier + " " + target.Identifier;
                    var radioButton = new LikertRadioButton(value)
                    {
                        ID = table.ID + "_" + source.Identifier + "_" + target.Identifier,
                        GroupName = table.ID + "_" + source.Identifier,
                        Checked = responses.Contains(value),
                        Enabled = enabled
                    };
                    var cell = new TableCell();
                    cell.Controls.Add(radioButton);
                    row.Cells.Add(cell);
                }
                table.Rows.Add(row);
            }
            container.Controls.Add(table);
            QtiControl = table;

            ChoiceInteractionControlGenerator.AddSpacer(parent);
        }

        private static string ChoiceText(Choices.SimpleAssociableChoice choice)
        {
            return string.Concat(choice.Children.Select(c => c.QtiXml.OuterXml));
        }

        /// <summary>
        /// A cell of the matrix. Its one value, rendered and posted, is its pair, as a choice list
        /// item's is its identifier: the builder reads the pair from InputAttributes, and Mono's
        /// RadioButton renders, and is checked when the post matches, the value it keeps in
        /// ViewState "Value" (else its ID), so the pair is kept there and rendered once. Like Mono's
        /// RadioButtonList it does not validate the post (SupportsEventValidation is not inherited),
        /// so a row left unanswered, which posts nothing, stays unchecked instead of failing as an
        /// invalid postback.
        /// </summary>
        private sealed class LikertRadioButton : RadioButton
        {
            public LikertRadioButton(string value)
            {
                ViewState["Value"] = value;
                InputAttributes["value"] = value;
            }

            protected override void Render(HtmlTextWriter writer)
            {
                InputAttributes.Remove("value");
                base.Render(writer);
            }
        }
    }
}
