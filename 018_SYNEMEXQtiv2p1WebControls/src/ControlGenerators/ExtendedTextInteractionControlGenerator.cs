/*
 * Renders an extended-text interaction as a container div that holds the prompt's body elements,
 * followed by a spacer paragraph. Inside the container, AddCtrlsToParent calls
 * AddInteractionTextToParent, which chooses from RenderingMode and the renderer type between a
 * summary-table hand-off, a read-only response display and an editable TextBox. The stored
 * candidate response, found by item identifier and the interaction's response identifier, fills
 * the display or the TextBox. When there is no stored response, the first default value of the
 * matching response declaration is used, translated if possible.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Declarations;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.ResultFinder;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
	/// <summary>
	/// Generator for ExtendedTextInteraction; the builder passed in supplies QtiBuilder.QtiElement,
	/// which every step below reads.
	/// </summary>
	public class ExtendedTextInteractionControlGenerator : QtiWebControlGenerator<ExtendedTextInteraction>
	{
		public ExtendedTextInteractionControlGenerator(ExtendedTextInteractionBuilder qtiElement, IQtiRendererControl renderer)
			: base(qtiElement, renderer)
		{
		}

		protected override void AddCtrlsToParent(Control parent)
		{
			// The item identifier is resolved from the parent control, so the item lookup depends
			// on where parent sits in the control tree.
			string currentItemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
			var currentItem = GetCurrentAssessmentItem(currentItemIdentifier);

			var renderTest = Renderer as RenderAssessmentTest;
			// Prompt translation runs only when the item's section reports translations and the
			// renderer is a RenderAssessmentTest with a translation delegate; a missing ref or
			// section counts as no translations. It is called before the prompt children are
			// rendered below.
			if (currentItem.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true)
			{
				if (renderTest != null && renderTest.GetTranslatedTextMethod != null)
				{
					TranslatePrompt(currentItem, null);
				}	
			}

			var pElement = new AssessmentElementContainerControl("div", QtiBuilder.QtiElement);
			// For example, parent ID "q1" and response identifier "RESPONSE" give "q1_RESPONSE_p".
			pElement.ID = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier + "_p";
			pElement.Attributes.Add("class", "interaction");
			parent.Controls.Add(pElement);
			// Add the prompt and text
			if (QtiBuilder.QtiElement.Prompt != null)
			{
				// Each prompt child gets its own BodyElementBuilder, whose generator appends into
				// the container in prompt order.
				foreach (var bodyElement in QtiBuilder.QtiElement.Prompt.Children)
				{
					var bodyElementBuilder = new BodyElementBuilder(
						QtiBuilder, bodyElement, Renderer, QtiBuilder.QtiElement.ContentPackage);
					bodyElementBuilder.ControlGenerator.AddControlsToParent(pElement);
				}
			}
			AddInteractionTextToParent(pElement);

			// The spacer paragraph is added to parent after the container, not inside it.
			var nbsp = new HtmlGenericControl("p") { EnableViewState = false };
			nbsp.InnerHtml = "&nbsp;";
			nbsp.Attributes.Add("class", "nbsp");
			parent.Controls.Add(nbsp);
		}

		void AddInteractionTextToParent(Control parent)
		{
			var currentItemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
			// Only responses[0] is used below. An empty list gives no output in the result modes
			// and falls back to the default value in the edit branch.
			var responses = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(
				AssessmentResult, currentItemIdentifier, QtiBuilder.QtiElement.ResponseIdentifier);

			var renderTest = Renderer as RenderAssessmentTest;
			// MultipleResult goes to the summary only with a result-table delegate and at least
			// one result id; otherwise it drops to the single-result branch.
			if (RenderingMode == RenderingMode.MultipleResult && renderTest != null && renderTest.GetResultTableMethod != null &&
			    renderTest.ResultIdsForMultipleResultTable != null && renderTest.ResultIdsForMultipleResultTable.Count > 0)
			{
				AddSummaryResponseControls(parent, currentItemIdentifier, renderTest, false);
			}
			else if (RenderingMode == RenderingMode.Result
			         || RenderingMode == RenderingMode.ResultEditScore || RenderingMode == RenderingMode.FilteredEditScore || RenderingMode == RenderingMode.MultipleResult)
			{
				if (responses.Count > 0)
				{
					AssessmentItem assessmentItem = GetCurrentAssessmentItem(currentItemIdentifier);

					// The first response is shown read-only as plain text, and the translation
					// dictionary delegate is passed on only from a RenderAssessmentTest.
					LanguageTextControl responseText = new LanguageTextControl();
					responseText.DefaultText = responses[0];
					responseText.TextInteractionIdentifier = QtiBuilder.QtiElement.ResponseIdentifier;
					responseText.AssessmentItemIdentifier = assessmentItem.GuidIdentifier;
					if (renderTest != null)
						responseText.GetTranslationDictionaryForResponseItemMethod = renderTest.GetTranslationDictionaryForResponseItemMethod;
					responseText.RichText = false;
					responseText.ResponseTextClasses = "textEntry textDisplay textResponse response";
					
					parent.Controls.Add(responseText);
				}
			}
			else
			{
				AssessmentItem assessmentItem = GetCurrentAssessmentItem(currentItemIdentifier);
				// "incomplete-mandatory" applies only when a result exists, the item has a
				// mandatory action and this interaction's result is incomplete; otherwise an empty
				// class is passed.
				var m = AssessmentResult != null && assessmentItem.QuestionMandatoryAction != null && !QtiBuilder.QtiElement.IsMyResultComplete(assessmentItem.Identifier, AssessmentResult) ? "incomplete-mandatory" : "";

				// Starts as a single-line box 80 columns wide; ExpectedLines and ExpectedLength
				// below can change it.
				var responseInput = new TextBox { ID = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier, Columns = 80, Rows = 1 };
				AddClassTo(responseInput, m);

				parent.Controls.Add(responseInput);

				QtiControl = responseInput;

				if (QtiBuilder.QtiElement.ExpectedLines.HasValue)
				{
					// ExpectedLines of 1 or less keeps the single-line box; for example, 5 gives a
					// multi-line box with 5 rows.
					if (QtiBuilder.QtiElement.ExpectedLines.Value > 1)
					{
						responseInput.TextMode = TextBoxMode.MultiLine;
						responseInput.Rows = QtiBuilder.QtiElement.ExpectedLines.Value;
						responseInput.Columns = 80;
					}
				}



				if (responses.Count > 0)
				{
					//Response overrides default value
					responseInput.Text = responses[0];
					
				}
				else
				{
					// The default comes from the response declaration whose identifier matches
					// this interaction's response identifier, and only its first value is used.
					ResponseDeclaration decl =
						QtiBuilder.AssessmentItemBuilder.QtiElement.ResponseDeclarations.Find(
							od => od.Identifier == QtiBuilder.QtiElement.ResponseIdentifier);
					if (decl != null && decl.DefaultValue != null && decl.DefaultValue.Values != null &&
					    decl.DefaultValue.Values.Count > 0)
					{
						var initialValue = decl.DefaultValue.Values[0].Text;

						if (renderTest != null && renderTest.GetTranslatedTextMethod != null)
						{
							if (assessmentItem.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true)
							{										
								if (renderTest.GetTranslatedTextMethod != null)
								{
									// The translation is looked up by section identifier, the key
									// "DefaultText", item GUID and response identifier; a null
									// result keeps the untranslated value.
									initialValue = renderTest.GetTranslatedTextMethod(
										assessmentItem.ParentAssessmentItemRef.Section.Identifier, 
										"DefaultText", 
										assessmentItem.GuidIdentifier, 
										QtiBuilder.QtiElement.ResponseIdentifier,
										null) ?? initialValue;
								}	
							}	
						}
						responseInput.Text = initialValue;
					}
				}

				
				// ExpectedLength is applied last, so it also replaces the 80 columns set for
				// multi-line boxes.
				if (QtiBuilder.QtiElement.ExpectedLength.HasValue)
				{
					responseInput.Columns = QtiBuilder.QtiElement.ExpectedLength.Value;
				}
			}
		}
	}

}
