/*
 * Builds the web controls for a placement interaction. It first translates the prompt when the
 * item's section has translations and the renderer can translate. It then creates an "interaction"
 * div with the prompt and picks one of three outputs: a multi-result summary, a read-only display
 * of the stored placement, or an editable drop-down. Options come from the renderer's
 * GetPlacementsForUserMethod delegate, which takes no argument, and a stored value is turned into
 * display text by GetPlacementDetailsMethod. The stored response for the current item and response
 * identifier, or else the declaration's default values, preselects the list, which is kept as
 * QtiControl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Declarations;
using SYNEMEX.Qtiv2p1.Enums;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.ResultFinder;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using SYNEMEX.Qtiv2p1.WebControls.CustomControls;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    /// <summary>
    /// Class to create grading controls for an placement interaction
    /// </summary>
    public class PlacementInteractionControlGenerator : QtiWebControlGenerator<PlacementInteraction>
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PlacementInteractionControlGenerator"/> class.
        /// </summary>
        /// <param name="qtiElement">The qti element.</param>
        /// <param name="renderer">The renderer that is owning this generator, to access current assessment item and renderingmode.  This is optional</param>
        public PlacementInteractionControlGenerator(PlacementInteractionBuilder qtiElement, IQtiRendererControl renderer) : base(qtiElement, renderer)
        {
        }
        #endregion
        #region Protected Methods
        /// <summary>
        /// Adds the child controls to the given parent control.
        /// </summary>
        /// <param name="parent">The parent control to add controls to.</param>
        protected override void AddCtrlsToParent(Control parent)
        {
            // The item identifier is read from the control tree around parent, and the item itself
            // is resolved from the renderer's test or single item.
            string currentAssessmentItemIdentifier =
     QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);


            AssessmentItem currentAssessmentItem =
                GetCurrentAssessmentItem(currentAssessmentItemIdentifier);

            // The renderer is needed as a RenderAssessmentTest both for translation and for the
            // summary branch, and it stays null for other renderer types.
            RenderAssessmentTest renderer = Renderer as RenderAssessmentTest;

            // The null-conditional checks let an item without an item reference or section skip
            // translation. Translation also needs a RenderAssessmentTest with a translation
            // delegate.
            if (currentAssessmentItem.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true && renderer != null && renderer.GetTranslatedTextMethod != null)
            {
                TranslatePrompt(currentAssessmentItem, null);
            }

            // The container ID is parent ID + "_" + response identifier + "_p", for example
            // "q1_RESPONSE_p".
            AssessmentElementContainerControl container = new AssessmentElementContainerControl("div", QtiBuilder.QtiElement)
            {
                ID = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier + "_p"
            };
            container.Attributes.Add("class", "interaction");
            parent.Controls.Add(container);

            //add prompt body elements if they exist
            if (QtiBuilder.QtiElement.Prompt != null)
            {
                // Each prompt child is rendered into the container by its own BodyElementBuilder,
                // keeping prompt content ahead of the response controls.
                foreach (BodyElement prompChildElement in QtiBuilder.QtiElement.Prompt.Children)
                {
                    BodyElementBuilder promptChildBuilder = new BodyElementBuilder(QtiBuilder, prompChildElement, Renderer, QtiBuilder.QtiElement.ContentPackage);
                    promptChildBuilder.ControlGenerator.AddControlsToParent(container);
                }

                // add <br> to the end of prompt contents
                HtmlGenericControlWithSelfClose br = new HtmlGenericControlWithSelfClose("br")
                {
                    EnableViewState = false
                };

                // The br after the prompt is added only when a prompt exists.
                container.Controls.Add(br);
            }
            // These are the stored values for this item and response. The summary branch that
            // follows needs a test renderer with a result-table delegate and at least one result
            // id, and MultipleResult without these falls through to the read-only display.
            List<string> candidateResponse =
                InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(AssessmentResult, currentAssessmentItemIdentifier, QtiBuilder.QtiElement.ResponseIdentifier);

            //add response flag to context or response controls to container
            if(RenderingMode == RenderingMode.MultipleResult && renderer != null && renderer.GetResultTableMethod != null && renderer.ResultIdsForMultipleResultTable != null && renderer.ResultIdsForMultipleResultTable.Count > 0)
            {
                //this is either a Summary List with Response view or a Matrix of candidate responses
                AddSummaryResponseControls(parent, currentAssessmentItemIdentifier, renderer, false);
            }
            else if (RenderingMode == RenderingMode.Result
                     || RenderingMode == RenderingMode.ResultEditScore
                     || RenderingMode == RenderingMode.FilteredEditScore
                     || RenderingMode == RenderingMode.MultipleResult)
            {
                // Result and score-editing modes show the stored placement as text.
                CreateChildOptionsDisplay(container, candidateResponse);
            }
            else 
            {
                // A null or empty stored response falls back to the declaration's default value
                // texts when any exist.
                if (candidateResponse == null || candidateResponse.Count == 0)
                {
                    //use default values for new or blank responses
                    ResponseDeclaration responseDecl = QtiBuilder.AssessmentItemBuilder.QtiElement.ResponseDeclarations.Find(od => od.Identifier == QtiBuilder.QtiElement.ResponseIdentifier);

                    if (responseDecl != null && responseDecl.DefaultValue != null && responseDecl.DefaultValue.Values != null && responseDecl.DefaultValue.Values.Count > 0)
                    {
                        candidateResponse = responseDecl.DefaultValue.Values.Select(v => v.Text).ToList();
                    }
                }
                // The drop-down ID is the container ID without "_p".
                string id = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier;
                CreateChildDropDownList(container, candidateResponse, id, currentAssessmentItemIdentifier);
            }

            // A non-breaking-space paragraph is appended to the parent after the container in
            // every mode.
            HtmlGenericControl p = new HtmlGenericControl("p")
            {
                EnableViewState = false,
                InnerHtml = "&nbsp;"
            };
            p.Attributes.Add("class", "nbsp");
            parent.Controls.Add(p);
        }


        /// <summary>
        /// A null or empty list gives a "No response found for this item" label. Otherwise the
        /// first stored value is shown under "Your response:".
        /// </summary>
        private void CreateChildOptionsDisplay(Control container, List<string> selectedValues)
        {
            if (selectedValues != null && selectedValues.Count > 0)
            {
                HtmlGenericControl div = new HtmlGenericControl("div")
                {
                    EnableViewState = false
                };
                div.Attributes.Add("class", "response responseOuter");
                container.Controls.Add(div);
                div.Controls.Add(new HtmlGenericControl("label")
                {
                    InnerText = "Your response:",
                    EnableViewState = false
                });
                div.Controls.Add(new LiteralControl("<br />")
                {
                    EnableViewState = false
                });

                HtmlGenericControl displayDiv = new HtmlGenericControl("div");
                displayDiv.Attributes.Add("class", "textEntry textDisplay placementResponse response");
                div.Controls.Add(displayDiv);

                //get the response placement name
                string responsePlacementName = "";

                // An empty first value leaves the display text empty. Otherwise
                // GetPlacementDetailsMethod turns the stored value into the shown text.
                if (!string.IsNullOrEmpty(selectedValues[0]))
                {
                    responsePlacementName = ((QtiRendererControlBase)Renderer).GetPlacementDetailsMethod(selectedValues[0]);
                }

                displayDiv.Controls.Add(new System.Web.UI.WebControls.Literal()
                {
                    Text = responsePlacementName,
                    EnableViewState = false
                });
            }
            else
            {
                HtmlGenericControl div = new HtmlGenericControl("div")
                {
                    EnableViewState = false
                };
                div.Attributes.Add("class", "response");
                container.Controls.Add(div);
                div.Controls.Add(new HtmlGenericControl("label")
                {
                    InnerText = "No response found for this item",
                    EnableViewState = false
                });
            }
            
        }


        /// <summary>
        /// Creates the child drop downList for the interaction.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="selectedValues">The selected values.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="itemIdentifier">current item</param>
        private void CreateChildDropDownList(Control container, IList<string> selectedValues, string id, string itemIdentifier)
        {
            AssessmentItem currentAssessmentItem = GetCurrentAssessmentItem(itemIdentifier);

            // The "incomplete-mandatory" class applies only when a result exists, the item has a
            // mandatory action, and the interaction reports its result as incomplete.
            string incompleteMandatoryCss = AssessmentResult != null && currentAssessmentItem.QuestionMandatoryAction != null
                                            && !QtiBuilder.QtiElement.IsMyResultComplete(currentAssessmentItem.Identifier, AssessmentResult)
                                                ? "incomplete-mandatory"
                                                : "";

            // add Placement options
            if (((QtiRendererControlBase)Renderer).GetPlacementsForUserMethod != null)
            {
                Dictionary<string, string> placements;
                try
                {
                    // Placements are fetched for the user without arguments. Any exception from
                    // the delegate yields an empty set.
                    placements = ((QtiRendererControlBase)Renderer).GetPlacementsForUserMethod();
                }
                catch
                {
                    placements = new Dictionary<string, string>();
                }
                // An empty set gets a single "None" entry reading "None available", so the list
                // always has an option.
                if (placements.Count == 0)
                {
                    placements.Add("None", "None available");
                }
                System.Web.UI.WebControls.DropDownList dropDownList = new System.Web.UI.WebControls.DropDownList() {ID = id, DataSource = placements, DataValueField = "Key", DataTextField = "Value"};
                AddClassTo(dropDownList, incompleteMandatoryCss);
                // Binding fills the items from the dictionary, using keys as option values and
                // values as text. This must happen before selection or placeholder insertion.
                dropDownList.DataBind();
                container.Controls.Add(dropDownList);


                // restore the selected value
                if (selectedValues.Count > 0 && placements.Keys.Contains(selectedValues[0]))
                {
                    // A stored value is restored only when it is one of the placement keys.
                    dropDownList.SelectedValue = selectedValues[0];
                }
                else
                {
                    // An unmatched or missing value gets a disabled "Please select" option with
                    // value "-", inserted first and selected. For example, stored "x" against keys
                    // {"a"} shows the placeholder.
                    var pleaseSelectOption = new System.Web.UI.WebControls.ListItem("Please select", "-");
                    pleaseSelectOption.Attributes.Add("disabled", "disabled");

                    dropDownList.Items.Insert(0, pleaseSelectOption);
                    dropDownList.SelectedIndex = 0;
                }

                QtiControl = dropDownList;
            }
            else
            {
                // Without a placements delegate, the list holds one explanatory entry, and it is
                // still stored as QtiControl.
                System.Web.UI.WebControls.DropDownList dropDownList = new System.Web.UI.WebControls.DropDownList() {ID = id};
                dropDownList.Items.Add("A list of available placements will be provided when users complete this assessment");
                dropDownList.DataBind();
                container.Controls.Add(dropDownList);
                QtiControl = dropDownList;
            }
        }

        /// <summary>
        /// Gets the current assessment item.
        /// </summary>
        /// <param name="currentAssessmentItemIdentifier">The current assessment item identifier.</param>
        /// <returns></returns>
        private AssessmentItem GetCurrentAssessmentItem(string currentAssessmentItemIdentifier)
        {
            // For a test, the item is found by identifier in the flattened item list, giving null
            // if nothing matches. For a single item, the assessment itself is returned and the
            // identifier is ignored.
            AssessmentTest assessmentTest = Renderer.Assessment as AssessmentTest;
            if (assessmentTest == null)
            {
                return Renderer.Assessment as AssessmentItem;
            }

            return assessmentTest.GetAssessmentItemsFlatList().Find(item => item.Identifier == currentAssessmentItemIdentifier);
        }
        #endregion
    }
}
