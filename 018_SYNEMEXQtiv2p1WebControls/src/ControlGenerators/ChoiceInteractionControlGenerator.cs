/*
 * Builds the page controls for a choice interaction in two shared steps that the custom choice
 * generator also calls: first a container with the prompt, then the list control chosen from the
 * interaction's flags. The stored candidate response, or else the declared default value, decides
 * which entries start selected. In the result rendering modes the list is disabled but keeps its
 * selection, and a spacer paragraph follows every interaction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.ResultFinder;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    /// <summary>
    /// Creates the controls for a choice interaction: a RadioButtonList for one choice, a
    /// MaxChoiceCheckBoxList for several, a DropDownList (or a MultiLevelDropDownList for grouped
    /// options) when the interaction is a drop-down. The list becomes QtiControl, which the builder
    /// reads on postback.
    /// </summary>
    public class ChoiceInteractionControlGenerator : QtiWebControlGenerator<ChoiceInteraction>
    {
        public ChoiceInteractionControlGenerator(ChoiceInteractionBuilder qtiElement, IQtiRendererControl renderer)
            : base(qtiElement, renderer)
        {
        }

        protected override void AddCtrlsToParent(Control parent)
        {
            var container = AddContainerAndPrompt(this, QtiBuilder, parent);
            // The list ID has no "_p" suffix, so it cannot clash with the container's ID made in
            // AddContainerAndPrompt.
            QtiControl = AddChoiceControl(this, QtiBuilder, container, parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier);
            // The spacer goes to the parent, after the container, not inside it.
            AddSpacer(parent);
        }

        /// <summary>
        /// Adds the interaction's container to the parent and the prompt to the container.
        /// </summary>
        internal static Control AddContainerAndPrompt<T>(QtiWebControlGenerator<T> generator, Builder<T> builder, Control parent)
            where T : ChoiceInteraction
        {
            // Generic helper: it works for any builder whose element is a ChoiceInteraction, which
            // lets the custom choice generator reuse it.
            var interaction = builder.QtiElement;
            var currentItem = builder.AssessmentItemBuilder.QtiElement;
            var renderer = generator.Renderer as RenderAssessmentTest;
            // Translation runs only when the item sits in a section with translations and the
            // renderer is a RenderAssessmentTest with a translation method; otherwise the prompt
            // is used as stored.
            if (currentItem.ParentAssessmentItemRef != null && currentItem.ParentAssessmentItemRef.Section.TranslationsAvailable &&
                renderer != null && renderer.GetTranslatedTextMethod != null)
            {
                // This must happen before the prompt children are rendered below, or the
                // untranslated text would be shown.
                generator.TranslatePrompt(currentItem);
            }

            // The "_p" suffix keeps this container's ID apart from the list control's ID.
            var container = new AssessmentElementContainerControl("div", interaction)
            {
                ID = parent.ID + "_" + interaction.ResponseIdentifier + "_p"
            };
            container.Attributes.Add("class", "interaction");
            parent.Controls.Add(container);

            // Prompt is optional; without it the container holds only the list.
            if (interaction.Prompt != null)
            {
                foreach (var bodyElement in interaction.Prompt.Children)
                {
                    // Each prompt child is rendered by its own body element builder into the
                    // container, in order.
                    var bodyElementBuilder = new BodyElementBuilder(builder, bodyElement, generator.Renderer, interaction.ContentPackage);
                    bodyElementBuilder.ControlGenerator.AddControlsToParent(container);
                }
            }
            return container;
        }

        /// <summary>
        /// Adds the list of choices, selecting the stored response (or the declared default); in
        /// the result views the list is shown disabled.
        /// </summary>
        internal static WebControl AddChoiceControl<T>(QtiWebControlGenerator<T> generator, Builder<T> builder, Control container, string id)
            where T : ChoiceInteraction
        {
            var interaction = builder.QtiElement;
            var itemIdentifier = builder.AssessmentItemBuilder.QtiElement.Identifier;
            // Values stored for this item and response identifier; when none are stored the list
            // is empty rather than null, as Count is read next.
            var selected = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(generator.AssessmentResult, itemIdentifier, interaction.ResponseIdentifier);
            // The declared default is used only when nothing is stored, so a candidate's saved
            // answer always wins.
            if (selected.Count == 0)
            {
                // Find returns the first declaration with the response's identifier, or null when
                // there is none.
                var declaration = builder.AssessmentItemBuilder.QtiElement.ResponseDeclarations.Find(d => d.Identifier == interaction.ResponseIdentifier);
                if (declaration != null && declaration.DefaultValue != null && declaration.DefaultValue.Values != null)
                {
                    // For a default of "A" and "C", both choices A and C start selected.
                    selected = declaration.DefaultValue.Values.Select(v => v.Text).ToList();
                }
            }

            WebControl control;
            // MultiLevel is checked first, so it wins over DropDown and over any MaxChoices value.
            if (interaction.MultiLevel)
            {
                var multiLevel = new MultiLevelDropDownList { ID = id, Options = interaction.SimpleChoices, InteractionIdentifier = interaction.ResponseIdentifier };
                container.Controls.Add(multiLevel);
                if (selected.Count > 0)
                {
                    // A multi-level list holds one option, so only the first stored value is used.
                    multiLevel.SelectedOption = selected[0];
                }
                control = multiLevel;
            }
            else if (interaction.DropDown)
            {
                var dropDown = new DropDownList { ID = id };
                // The placeholder with value "-" is the first item, so it is shown when no choice
                // is selected.
                dropDown.Items.Add(new ListItem("Please select", "-"));
                AddItems(interaction, dropDown, selected);
                container.Controls.Add(dropDown);
                control = dropDown;
            }
            else if (interaction.MaxChoices != 1)
            {
                var checkBoxList = new MaxChoiceCheckBoxList { ID = id, RepeatLayout = RepeatLayout.Flow };
                AddItems(interaction, checkBoxList, selected);
                // OptionOrder follows the interaction's choice order, by identifier.
                checkBoxList.OptionOrder = interaction.SimpleChoices.Select(c => c.Identifier).ToArray();
                // 0 means no limit and becomes the number of choices: with 4 choices, MaxChoices 0
                // gives 4 and MaxChoices 2 gives 2.
                checkBoxList.MaxChoices = interaction.MaxChoices == 0 ? interaction.SimpleChoices.Count : interaction.MaxChoices;
                checkBoxList.MinChoices = interaction.MinChoices;
                container.Controls.Add(checkBoxList);
                control = checkBoxList;
            }
            else
            {
                // Exactly one allowed choice gives a radio button list.
                var radioButtonList = new RadioButtonList { ID = id, RepeatLayout = RepeatLayout.Flow };
                AddItems(interaction, radioButtonList, selected);
                container.Controls.Add(radioButtonList);
                control = radioButtonList;
            }

            // In the result views the list is disabled but keeps the selection made above, so the
            // answer stays visible.
            if (IsResultView(generator.RenderingMode))
            {
                control.Enabled = false;
            }
            return control;
        }

        /// <summary>
        /// These four rendering modes count as result views; the other generators reuse this test
        /// to disable or replace their inputs.
        /// </summary>
        internal static bool IsResultView(RenderingMode renderingMode)
        {
            return renderingMode == RenderingMode.Result || renderingMode == RenderingMode.ResultEditScore ||
                   renderingMode == RenderingMode.FilteredEditScore || renderingMode == RenderingMode.MultipleResult;
        }

        internal static void AddSpacer(Control parent)
        {
            // The spacer is static, so it is left out of view state.
            var p = new HtmlGenericControl("p") { EnableViewState = false, InnerHtml = "&nbsp;" };
            p.Attributes.Add("class", "nbsp");
            parent.Controls.Add(p);
        }

        private static void AddItems(ChoiceInteraction interaction, ListControl list, ICollection<string> selected)
        {
            foreach (var choice in interaction.SimpleChoices)
            {
                // Items are matched to stored values by choice identifier, while the choice text
                // is what the page shows.
                list.Items.Add(new ListItem(choice.Text, choice.Identifier) { Selected = selected.Contains(choice.Identifier) });
            }
        }
    }
}
