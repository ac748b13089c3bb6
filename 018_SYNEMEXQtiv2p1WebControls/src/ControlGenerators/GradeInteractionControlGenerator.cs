/*
 * Builds the web controls for a grade interaction inside an assessment page. AddCtrlsToParent
 * creates an "interaction" div that holds the prompt, then takes one of three paths depending on
 * the rendering mode. One path is a summary of several results rendered by the base class. Another
 * is a read-only display of the stored grade name. The third is an editable drop-down filled from
 * the renderer's GetGradesForTypeMethod delegate. The candidate's stored response, looked up by
 * item and response identifier, drives both the display and the drop-down's preselection, with the
 * response declaration's default values used when nothing is stored. The other helpers resolve the
 * current item from either a test or a single item, read correct answers and modal feedbacks, and
 * recursively copy XML feedback nodes into HTML controls.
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
    /// Class to create grading controls for an grade interaction
    /// </summary>
    public class GradeInteractionControlGenerator : QtiWebControlGenerator<GradeInteraction>
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="GradeInteractionControlGenerator"/> class.
        /// </summary>
        /// <param name="qtiElement">The qti element.</param>
        /// <param name="renderer">The renderer that is owning this generator, to access current assessment item and renderingmode.  This is optional</param>
        public GradeInteractionControlGenerator(GradeInteractionBuilder qtiElement, IQtiRendererControl renderer) : base(qtiElement, renderer)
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
            //add the interaction container control
            AssessmentElementContainerControl container = new AssessmentElementContainerControl("div", QtiBuilder.QtiElement)
            {
                ID = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier + "_p"
            };
            // The container ID joins the parent ID, the response identifier and "_p". For parent
            // "q1" and response "RESPONSE" it becomes "q1_RESPONSE_p", which keeps it apart from
            // the drop-down ID built later without the suffix.
            container.Attributes.Add("class", "interaction");
            parent.Controls.Add(container);

            //add prompt body elements if they exist
            if (QtiBuilder.QtiElement.Prompt != null)
            {
                // Each prompt child gets its own BodyElementBuilder, whose control generator
                // renders that element into the container, so prompt content appears in order
                // before any response control.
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
                // The br closes the prompt block and is added only when a prompt exists.
                container.Controls.Add(br);
            }

            // get current AssessmentItemIdentifier and response values if they exist
            string currentAssessmentItemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
            // These are the stored values for this response in the current assessment result. Only
            // the first value is used later, both for display and for preselection.
            List<string> candidateResponse = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(AssessmentResult, currentAssessmentItemIdentifier, QtiBuilder.QtiElement.ResponseIdentifier);

            //add response flag to context or response controls to container
            RenderAssessmentTest renderer = Renderer as RenderAssessmentTest;
            // Summary mode needs the renderer to be a RenderAssessmentTest with a result-table
            // delegate and at least one result id. If any of these is missing, MultipleResult
            // falls through to the read-only branch below.
            if (RenderingMode == RenderingMode.MultipleResult && renderer != null && renderer.GetResultTableMethod != null && renderer.ResultIdsForMultipleResultTable != null && renderer.ResultIdsForMultipleResultTable.Count > 0)
            {
                //this is either a Summary List with Response view or a Matrix of candidate responses
                AddSummaryResponseControls(parent, currentAssessmentItemIdentifier, renderer, false);
            }
            else if (RenderingMode == RenderingMode.Result
                     || RenderingMode == RenderingMode.ResultEditScore
                     || RenderingMode == RenderingMode.FilteredEditScore
                     || RenderingMode == RenderingMode.MultipleResult)
            {
                AssessmentItem currentAssessmentItem = GetCurrentAssessmentItem(currentAssessmentItemIdentifier);
                // Result and score-editing modes show the stored grade as text instead of an
                // editable list.
                CreateChildOptionsDisplay(container, candidateResponse);
            }
            else
            {
                // A null or empty stored response is replaced by the declaration's default values
                // when they exist, so a fresh attempt can start with a default grade preselected.
                if (candidateResponse == null || candidateResponse.Count == 0)
                {
                    //use default values for new or blank responses
                    ResponseDeclaration responseDecl = QtiBuilder.AssessmentItemBuilder.QtiElement.ResponseDeclarations.Find(od => od.Identifier == QtiBuilder.QtiElement.ResponseIdentifier);

                    if (responseDecl != null && responseDecl.DefaultValue != null && responseDecl.DefaultValue.Values != null && responseDecl.DefaultValue.Values.Count > 0)
                    {
                        // Only the text of each default value is kept, in declaration order,
                        // matching the string form of stored responses.
                        candidateResponse = responseDecl.DefaultValue.Values.Select(v => v.Text).ToList();
                    }
                }
                // The drop-down ID is the container ID without "_p", for example "q1_RESPONSE".
                string id = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier;
                CreateChildDropDownList(container, candidateResponse, id, currentAssessmentItemIdentifier);
            }

            // A paragraph holding a non-breaking space is appended to the parent after the
            // container in every rendering mode.
            HtmlGenericControl p = new HtmlGenericControl("p")
            {
                EnableViewState = false,
                InnerHtml = "&nbsp;"
            };
            p.Attributes.Add("class", "nbsp");
            parent.Controls.Add(p);
        }


        /// <summary>
        /// Shows the stored grade read-only. It first translates the prompt when allowed, then
        /// renders a "Your response:" label and the grade name, but only if at least one value is
        /// stored.
        /// </summary>
        private void CreateChildOptionsDisplay(Control container, List<string> selectedValues)
        {
            string currentItemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(container);
            AssessmentItem currentAssessmentItem = GetCurrentAssessmentItem(currentItemIdentifier);

            RenderAssessmentTest renderer = Renderer as RenderAssessmentTest;

            // Translation runs only for an item reached through an item reference whose section
            // has translations, and only when the renderer is a RenderAssessmentTest with a
            // translation delegate.
            if (renderer != null && currentAssessmentItem.ParentAssessmentItemRef != null && currentAssessmentItem.ParentAssessmentItemRef.Section.TranslationsAvailable && renderer.GetTranslatedTextMethod != null)
            {
                TranslatePrompt(currentAssessmentItem, null);
            }

            //create label and response area
            if (selectedValues.Count > 0)
            {
                // The outer div groups the label, a line break and the display div that carries
                // the grade-specific CSS classes.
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
                displayDiv.Attributes.Add("class", "textEntry textDisplay gradeResponse response");
                div.Controls.Add(displayDiv);

                //get the response grade name
                string responseGradeName = "";

                Guid responseGuid;
                // The stored value is expected to be a grade Guid. If the value doesn't parse, or
                // no GetGradeNameMethod is set, the name stays empty and the display div renders
                // blank.
                if (Guid.TryParse(selectedValues[0], out responseGuid) && ((QtiRendererControlBase)Renderer).GetGradeNameMethod != null)
                {
                    responseGradeName = ((QtiRendererControlBase)Renderer).GetGradeNameMethod(responseGuid);
                }

                displayDiv.Controls.Add(new System.Web.UI.WebControls.Literal()
                {
                    Text = responseGradeName,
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
            // Builds the editable grade list. Keys from the grades dictionary become option values
            // and dictionary values become the shown text.
            AssessmentItem currentAssessmentItem = GetCurrentAssessmentItem(itemIdentifier);

            // The "incomplete-mandatory" class is applied only when a result exists, the item has
            // a mandatory action, and the interaction reports its result as incomplete. Otherwise
            // the class string is empty.
            string incompleteMandatoryCss = AssessmentResult != null && currentAssessmentItem.QuestionMandatoryAction != null && !QtiBuilder.QtiElement.IsMyResultComplete(currentAssessmentItem.Identifier, AssessmentResult) ? "incomplete-mandatory" : "";

            // add GRADES options
            if (((QtiRendererControlBase)Renderer).GetGradesForTypeMethod != null)
            {
                Dictionary<string, string> grades;
                try
                {
                    // Grades are requested for the grade type selected on this interaction. Any
                    // exception from the delegate is swallowed and treated as an empty set.
                    grades = ((QtiRendererControlBase)Renderer).GetGradesForTypeMethod(QtiBuilder.QtiElement.SelectedGradeTypeId);
                }
                catch
                {
                    grades = new Dictionary<string, string>();
                }
                // An empty set gets one "None" entry reading "None available", so the list never
                // renders without options.
                if (grades.Count == 0)
                {
                    grades.Add("None", "None available");
                }
                System.Web.UI.WebControls.DropDownList dropDownList = new System.Web.UI.WebControls.DropDownList() { ID = id, DataSource = grades, DataValueField = "Key", DataTextField = "Value" };
                AddClassTo(dropDownList, incompleteMandatoryCss);
                // DataBind must run before the placeholder is inserted or a value is selected,
                // because binding fills Items from the dictionary.
                dropDownList.DataBind();
                container.Controls.Add(dropDownList);


                // restore the selected value
                if (selectedValues.Count > 0 && grades.Keys.Contains(selectedValues[0]))
                {
                    // A stored value is restored only when it matches a grade key.
                    dropDownList.SelectedValue = selectedValues[0];
                }
                else
                {
                    // A stored value that is missing or no longer among the keys shows a disabled
                    // "Please select" option with value "-" at index 0. For example, stored "x"
                    // against keys {"a","b"} gives the placeholder as the selected item.
                    var pleaseSelectOption = new System.Web.UI.WebControls.ListItem("Please select", "-");
                    pleaseSelectOption.Attributes.Add("disabled", "disabled");
                    dropDownList.Items.Insert(0, pleaseSelectOption);
                    dropDownList.SelectedIndex = 0;
                }

                // The bound list becomes the generator's QtiControl.
                QtiControl = dropDownList;
            }
            else
            {
                // Without a grade delegate, the list holds one explanatory entry instead of
                // grades.
                System.Web.UI.WebControls.DropDownList dropDownList = new System.Web.UI.WebControls.DropDownList() { ID = id };
                dropDownList.Items.Add("A list of available grades will be provided when users complete this assessment");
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
            // When the renderer shows a whole test, the item is found by identifier in the test's
            // flattened item list, giving null if nothing matches. Otherwise the assessment is
            // treated as a single item and the identifier is ignored.
            AssessmentTest assessmentTest = Renderer.Assessment as AssessmentTest;
            if (assessmentTest == null)
            {
                return Renderer.Assessment as AssessmentItem;
            }

            return assessmentTest.GetAssessmentItemsFlatList().Find(item => item.Identifier == currentAssessmentItemIdentifier);
        }

        /// <summary>
        /// Gets the correct answers from assessment item.
        /// </summary>
        /// <param name="currentAssessmentItem">The current assessment item.</param>
        /// <returns></returns>
        private List<string> GetCorrectAnswersFromAssessmentItem(AssessmentItem currentAssessmentItem)
        {
            // Returns the text of each correct-response value declared for this interaction's
            // response identifier, or an empty list when no correct response is declared.
            ResponseDeclaration responseDeclaration = currentAssessmentItem.ResponseDeclarations.Find(dec => dec.Identifier == QtiBuilder.QtiElement.ResponseIdentifier);

            if (responseDeclaration.CorrectResponse != null)
            {
                return responseDeclaration.CorrectResponse.Values.Select(v => v.Text).ToList();
            }

            return new List<string>();
        }

        /// <summary>
        /// Gets the modal feedbacks from assessment item.
        /// </summary>
        /// <param name="currentAssessmentItem">The current assessment item.</param>
        /// <returns></returns>
        private List<ModalFeedback> GetModalFeedbacksFromAssessmentItem(AssessmentItem currentAssessmentItem)
        {
            // Returns the item's modal feedbacks, or an empty list instead of null.
            if (currentAssessmentItem.ModalFeedbacks != null)
            {
                return currentAssessmentItem.ModalFeedbacks;
            }
            return new List<ModalFeedback>();
        }

        /// <summary>
        /// Adds the element in feedback to parent control.
        /// </summary>
        /// <param name="parent">The parent control to add controls to.</param>
        /// <param name="node">The node.</param>
        /// <param name="outerElement">if set to <c>true</c> [outer element].</param>
        private void AddElementInFeedbackToParentControl(Control parent, System.Xml.XmlNode node, bool outerElement)
        {
            // Recursively mirrors an XML feedback node into controls. Text and whitespace become
            // literals, and other nodes become generic HTML controls with the same name and
            // attributes, with their children processed in order.
            if (node == null)
            {
                return;
            }
            if (node.NodeType == System.Xml.XmlNodeType.Text || node.NodeType == System.Xml.XmlNodeType.Whitespace)
            {
                System.Web.UI.Control ctrl = Renderer as System.Web.UI.Control;
                ControlCollection controls = parent.Controls;
                //HtmlEncode literal for a better XSS prevention
                System.Web.UI.WebControls.Literal literal;
                // Text is HTML-encoded through the page's server utility when the renderer is a
                // control whose page has an application. Otherwise the raw node value is written.
                if ((ctrl == null) || (ctrl.Page.Application == null))
                {
                    literal = new System.Web.UI.WebControls.Literal();
                    literal.Text = node.Value;
                    literal.EnableViewState = false;
                }
                else
                {
                    literal = new System.Web.UI.WebControls.Literal();
                    literal.Text = ctrl.Page.Server.HtmlEncode(node.Value);
                    literal.EnableViewState = false;
                }
                controls.Add(literal);
            }
            else if (node.NodeType != System.Xml.XmlNodeType.Whitespace)
            {
                // Whitespace was handled in the branch above, so element nodes reach this point.
                // Each element keeps its XML name as the HTML tag.
                HtmlGenericControlWithSelfClose htmlGenericControlWithSelfClose = new HtmlGenericControlWithSelfClose(node.Name);
                parent.Controls.Add(htmlGenericControlWithSelfClose);

                if (node.Attributes != null)
                {
                    foreach (System.Xml.XmlAttribute attribute in node.Attributes)
                    {
                        // Attributes are copied by name, so a later duplicate name overwrites an
                        // earlier one.
                        htmlGenericControlWithSelfClose.Attributes[attribute.Name] = attribute.Value;
                    }
                }
                // Check if we need to add extra CSS classes (for control and feedback element
                if (outerElement)
                {
                    // Only the outermost element gets " feedback " appended to any copied class
                    // value.
                    htmlGenericControlWithSelfClose.Attributes["class"] += " feedback ";
                    htmlGenericControlWithSelfClose.Attributes["class"].Trim();
                }
                foreach (System.Xml.XmlNode childNode in node.ChildNodes)
                {
                    // Children are always passed outerElement false, so only the top node receives
                    // the feedback class.
                    AddElementInFeedbackToParentControl(htmlGenericControlWithSelfClose, childNode, false);
                }
            }
        }
        #endregion
    }
}
