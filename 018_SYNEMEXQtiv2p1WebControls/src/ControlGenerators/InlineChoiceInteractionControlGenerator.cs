/*
 * Renders an inline choice interaction as a drop-down list inside a container div, after
 * translating the prompt when the section and renderer allow it. The list begins with an empty
 * entry and then has one entry per inline choice. It is recorded as QtiControl. A spacer paragraph
 * follows the div.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{

    public class InlineChoiceInteractionControlGenerator : 
        QtiWebControlGenerator<InlineChoiceInteraction>
    {
        public InlineChoiceInteractionControlGenerator(InlineChoiceInteractionBuilder qtiElement, IQtiRendererControl renderer)
            : base(qtiElement, renderer)
        {            
        }

        protected override void AddCtrlsToParent(Control parent)
        {
            string itemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
            AssessmentItem currentAssessmentItem = GetCurrentAssessmentItem(itemIdentifier);

            #region Build prompt
            
            var renderAssessmentTest = Renderer as RenderAssessmentTest;
            if (currentAssessmentItem.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true && renderAssessmentTest != null && renderAssessmentTest.GetTranslatedTextMethod != null)
                TranslatePrompt(currentAssessmentItem);
            #endregion Build prompt


            var div = new AssessmentElementContainerControl("div", QtiBuilder.QtiElement);
            div.Attributes.Add("class", "interaction");
            // The "_p" suffix keeps the div's ID distinct from the list's ID, which uses the same
            // prefix without the suffix.
            div.ID = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier + "_p";
            parent.Controls.Add(div);


            var choiceCtrl = new DropDownList();
            choiceCtrl.ID = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier;
            // The empty first entry has "" as both text and value, so no real choice appears
            // selected until one is picked.
            choiceCtrl.Items.Add("");

            // The list, not the div, is recorded as QtiControl for this interaction.
            QtiControl = choiceCtrl;

            foreach (Choices.InlineChoice choice in QtiBuilder.QtiElement.InlineChoices)
            {
                // Each entry shows the choice text and carries the choice identifier as its value.
                // A choice "Paris" with identifier "C1" therefore submits "C1".
                choiceCtrl.Items.Add(new ListItem(choice.Text, choice.Identifier));

            }

            div.Controls.Add(choiceCtrl);

            // This spacer paragraph is added to parent after the div, not inside it.
            var p = new System.Web.UI.HtmlControls.HtmlGenericControl("p") {EnableViewState = false};
            p.InnerHtml = "&nbsp;";
            p.Attributes.Add("class", "nbsp");
            parent.Controls.Add(p);
        }


    }
}
