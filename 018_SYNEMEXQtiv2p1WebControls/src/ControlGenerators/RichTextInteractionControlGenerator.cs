/*
 * Builds the ASP.NET controls for a rich-text interaction. A container div holds the prompt's
 * children, each built through its own BodyElementBuilder, followed by a response area chosen by
 * RenderingMode. That area is a summary table in multiple-result mode, a read-only
 * LanguageTextControl in the other result modes, or an editable TextBox otherwise. Prompt and
 * default text are translated only when the item's section reports translations and the renderer
 * is a RenderAssessmentTest with a translation method.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Declarations;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.ResultFinder;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
	public class RichTextInteractionControlGenerator : QtiWebControlGenerator<RichTextInteraction>
	{

		#region Constructors

		public RichTextInteractionControlGenerator(RichTextInteractionBuilder qtiElement, IQtiRendererControl renderer) : base(qtiElement, renderer)
        {
            
        }

		#endregion

		#region Methods

		protected override void AddCtrlsToParent(Control parent)
		{
			var currentAssessmentItemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
			var currentAssessmentItem = GetCurrentAssessmentItem(currentAssessmentItemIdentifier);

			var renderAssessmentTest = Renderer as RenderAssessmentTest;

			// Comparing with true turns a missing item reference, a missing section or an unset
			// flag into "no translation".
			if (currentAssessmentItem.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true)
			{
				if (renderAssessmentTest != null && renderAssessmentTest.GetTranslatedTextMethod != null)
				{
					TranslatePrompt(currentAssessmentItem);
				}
			}

			var interactionContentControl = new AssessmentElementContainerControl("div", QtiBuilder.QtiElement);
			// The ID joins the parent ID and the response identifier, so a parent "item1" with
			// response "RESPONSE" gives "item1_RESPONSE_p".
			interactionContentControl.ID = parent.ID + "_" + ((Interaction)QtiBuilder.QtiElement).ResponseIdentifier + "_p";
			interactionContentControl.Attributes.Add("class", "interaction");
			parent.Controls.Add(interactionContentControl);
			                       

			// Prompt children are rendered into the container before the response controls, so
			// they appear above the answer area.
			if (((BlockInteraction) QtiBuilder.QtiElement).Prompt != null)
			{
				foreach (var item in ((BodyElement)((BlockInteraction)QtiBuilder.QtiElement).Prompt).Children)
				{
					var elementBuilder = new BodyElementBuilder(QtiBuilder, item, Renderer, ((RichTextInteraction)QtiBuilder.QtiElement).ContentPackage);
					elementBuilder.ControlGenerator.AddControlsToParent(interactionContentControl);

				}
			}
			
			// The container is already attached to parent here, and the response controls are
			// built inside it.
			AddInteractionTextToParent(interactionContentControl);

			// This paragraph is added to parent, not to the container, so it follows the whole
			// interaction as a sibling.
			var paragraphTagWithNbspForWrapping = new HtmlGenericControl("p");
			paragraphTagWithNbspForWrapping.EnableViewState = false;
			paragraphTagWithNbspForWrapping.InnerHtml = "&nbsp;";
			paragraphTagWithNbspForWrapping.Attributes.Add("class", "nbsp");

			parent.Controls.Add(paragraphTagWithNbspForWrapping);
		}

		private void AddInteractionTextToParent(Control parent)
		{
			var currentAssessmentItemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);

			var candidateResponseList = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(AssessmentResult, currentAssessmentItemIdentifier, ((Interaction)QtiBuilder.QtiElement).ResponseIdentifier);

            var renderAssessmentTest = Renderer as RenderAssessmentTest;

            // The summary is used only when a result-table method and at least one result ID
            // exist. A MultipleResult render without them falls through to the single-response
            // display below.
            if (RenderingMode == RenderingMode.MultipleResult && renderAssessmentTest != null && renderAssessmentTest.GetResultTableMethod != null
                && renderAssessmentTest.ResultIdsForMultipleResultTable != null && renderAssessmentTest.ResultIdsForMultipleResultTable.Count > 0)
            {
                AddSummaryResponseControls(parent, currentAssessmentItemIdentifier, renderAssessmentTest, false);
            }
			else if (RenderingMode == RenderingMode.Result || RenderingMode == RenderingMode.ResultEditScore
                    || RenderingMode == RenderingMode.FilteredEditScore || RenderingMode == RenderingMode.MultipleResult)
			{
                // Only the first candidate response is shown. With no saved response nothing is
                // added in these modes.
                if (candidateResponseList.Any())
                {
                    var assessmentItem = GetCurrentAssessmentItem(currentAssessmentItemIdentifier);

					var textControl = new LanguageTextControl
                    {
                        DefaultText = candidateResponseList[0],
                        TextInteractionIdentifier = ((Interaction)QtiBuilder.QtiElement).ResponseIdentifier,
                        AssessmentItemIdentifier = assessmentItem.GuidIdentifier,
                        GetTranslationDictionaryForResponseItemMethod = renderAssessmentTest != null ? renderAssessmentTest.GetTranslationDictionaryForResponseItemMethod : null,
						RichText = true,
						ResponseTextClasses = "textEntry richTextResponse response"
                    };
                    parent.Controls.Add(textControl);
                }
            }
			else
			{
				var currentAssessmentItem = GetCurrentAssessmentItem(currentAssessmentItemIdentifier);
                // The "incomplete-mandatory" class is set only when a result exists, the item has
                // a mandatory action, and this interaction's result is incomplete. Otherwise the
                // empty string leaves a trailing space in CssClass.
                var mandatoryQuestionClass = AssessmentResult != null && currentAssessmentItem.QuestionMandatoryAction != null
                                             && !((Interaction)QtiBuilder.QtiElement).IsMyResultComplete(currentAssessmentItem.Identifier, AssessmentResult)
                    ? "incomplete-mandatory"
                    : "";

                // These defaults hold unless the interaction's expected lines or length override
                // them below. A static ClientIDMode keeps the rendered id equal to the composed
                // ID.
                var textBoxControl = new TextBox
				{
					ID = parent.ID + "_" + ((Interaction)QtiBuilder.QtiElement).ResponseIdentifier,
					Columns = 80,
					Rows = 20,
					MaxLength = 500,
					CssClass = "richTextEditor " + mandatoryQuestionClass,
					ClientIDMode = ClientIDMode.Static
				};

				parent.Controls.Add(textBoxControl);                

                QtiControl = textBoxControl;

				// Only an ExpectedLines value above 1 switches to multi-line mode and uses it as
				// the row count. A value of 1 or less leaves the TextMode at its default.
				if (((ExtendedTextInteraction)QtiBuilder.QtiElement).ExpectedLines != null)
				{
					if (((ExtendedTextInteraction) QtiBuilder.QtiElement).ExpectedLines.Value > 1)
					{
						textBoxControl.TextMode = TextBoxMode.MultiLine;
						textBoxControl.Rows = ((ExtendedTextInteraction) QtiBuilder.QtiElement).ExpectedLines.Value;
						textBoxControl.Columns = 80;
						                                             
                    }
				}

				if (((ExtendedTextInteraction) QtiBuilder.QtiElement).ExpectedLength != null)
				{
					// ExpectedLength sets the visible width, but MaxLength never drops below 500.
					// For example, 30 gives Columns 30 and MaxLength 500, while 800 gives 800 for
					// both.
					textBoxControl.Columns = ((ExtendedTextInteraction) QtiBuilder.QtiElement).ExpectedLength.Value;
					textBoxControl.MaxLength = Math.Max(((ExtendedTextInteraction) QtiBuilder.QtiElement).ExpectedLength.Value, 500);
				}

                // A saved candidate response takes precedence over any declared default value.
                if (candidateResponseList.Any())
                {
                    var responseValueText = candidateResponseList[0];
                    textBoxControl.Text = responseValueText;
                }
				else
				{
					// When no response was saved, the declaration with the same identifier
					// supplies its first default value as the starting text.
					var responseDeclaration = QtiBuilder.AssessmentItemBuilder.QtiElement
						.ResponseDeclarations.Find(od => od.Identifier == ((Interaction)QtiBuilder.QtiElement).ResponseIdentifier);

					if (responseDeclaration != null && responseDeclaration.DefaultValue != null
						&& responseDeclaration.DefaultValue.Values != null && responseDeclaration.DefaultValue.Values.Count > 0)
					{
						var responseValueText = responseDeclaration.DefaultValue.Values[0].Text;

						if (renderAssessmentTest != null && renderAssessmentTest.GetTranslatedTextMethod != null)
						{
                            if (currentAssessmentItem.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true)
                            {
                                if (renderAssessmentTest.GetTranslatedTextMethod != null)
                                {
                                    // The translated default is looked up by section identifier,
                                    // the key "DefaultText", the item GUID and the response
                                    // identifier. A null result keeps the untranslated text.
                                    responseValueText = renderAssessmentTest.GetTranslatedTextMethod(((SectionPart)currentAssessmentItem.ParentAssessmentItemRef.Section).Identifier,
                                                                                                "DefaultText", new Guid?(currentAssessmentItem.GuidIdentifier), ((Interaction)QtiBuilder.QtiElement).ResponseIdentifier, null) ?? responseValueText;
                                }
                            }
						}

						textBoxControl.Text = responseValueText;
					}
				}
			}
		}

		#endregion
	}
}
