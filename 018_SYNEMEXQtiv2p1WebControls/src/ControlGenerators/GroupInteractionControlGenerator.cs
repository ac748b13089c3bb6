using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.Declarations;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.CustomControls;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;


namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    /// <summary>
    /// Class to generate web controls for group interaction elements.
    /// </summary>
    public class GroupInteractionControlGenerator : QtiWebControlGenerator<GroupInteraction>
    {
        #region Constructor
        /// <summary>
        /// Constructor accessing a  qti element builder
        /// </summary>
        /// <param name="qtiElement"></param>
        /// <param name="renderer"></param>
        public GroupInteractionControlGenerator(GroupInteractionBuilder qtiElement, IQtiRendererControl renderer)
            : base(qtiElement, renderer)
        {
        }

        #endregion
        #region Abstract method overrides

        /// <summary>
        /// Create the child controls for the interaction and add them to the parent container
        /// </summary>
        /// <param name="parent">The parent container to hold the child controls</param>
        protected override void AddCtrlsToParent(Control parent)
        {
            // The item is looked up by the identifier stored on the parent control, so the same
            // generator works for a single item and for a whole test.
            String currentAssessmentItemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
            AssessmentItem currentAssessmentItem = this.GetCurrentAssessmentItem(currentAssessmentItemIdentifier);
            var renderAssessmentTest = this.Renderer as RenderAssessmentTest;
            // Prompt translation runs only when the item's section has translations and the test
            // renderer provides a translation method.
            if (renderAssessmentTest != null && currentAssessmentItem.ParentAssessmentItemRef != null && (currentAssessmentItem.ParentAssessmentItemRef.Section.TranslationsAvailable) && renderAssessmentTest.GetTranslatedTextMethod != null)
            {
                TranslatePrompt(currentAssessmentItem);
            }

            // Output this interaction- prompt then select box of possible choices
            AssessmentElementContainerControl para = new AssessmentElementContainerControl("div",
                (Qti)this.QtiBuilder.QtiElement);
            // The container ID is the parent ID, then the response identifier, then "_p". The
            // drop-down below takes the same ID without "_p", so the two never clash.
            para.ID = parent.ID + "_" + this.QtiBuilder.QtiElement.ResponseIdentifier + "_p";
            para.Attributes.Add("class", "interaction");
            parent.Controls.Add(para);

            // Create prompt child control and add to this tree
            if (this.QtiBuilder.QtiElement.Prompt != null)
            {
                foreach (BodyElement childElement in this.QtiBuilder.QtiElement.Prompt.Children)
                {
                    var builder = new BodyElementBuilder(this.QtiBuilder, childElement, this.Renderer, this.QtiBuilder.QtiElement.ContentPackage);
                    builder.ControlGenerator.AddControlsToParent(para);
                }
                var lb = new HtmlGenericControlWithSelfClose("br") { EnableViewState = false };
                para.Controls.Add(lb);
            }

            // These are the candidate's stored values for this response. Only the first value is
            // used further down.
            List<string> selectedValues = SYNEMEX.Qtiv2p1.ResultFinder.InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(this.AssessmentResult, currentAssessmentItemIdentifier, this.QtiBuilder.QtiElement.ResponseIdentifier);

            // In Multiple item result mode or result mode or filtered edit score mode
            if (this.RenderingMode == RenderingMode.MultipleResult && renderAssessmentTest != null && renderAssessmentTest.GetResultTableMethod != null && renderAssessmentTest.ResultIdsForMultipleResultTable != null && renderAssessmentTest.ResultIdsForMultipleResultTable.Count > 0)
            {
                AddSummaryResponseControls(parent, currentAssessmentItemIdentifier, renderAssessmentTest, false);
            }
            // In Multiple item result mode or result mode or filtered edit score mode
            else if (this.RenderingMode == RenderingMode.Result || this.RenderingMode == RenderingMode.ResultEditScore || this.RenderingMode == RenderingMode.FilteredEditScore || this.RenderingMode == RenderingMode.MultipleResult)
            {
                CreateChildOptionsDisplay(para, selectedValues);
            }
            else
            {
                // In the test rendering mode 
                // the control so need to have a default value.
                if ((selectedValues == null || selectedValues.Count == 0))
                {
                    // Declared default values are used only when the candidate has no stored
                    // response, so a saved answer always takes priority.
                    ResponseDeclaration responseDeclaration = this.QtiBuilder.AssessmentItemBuilder.QtiElement.ResponseDeclarations.Find(od => od.Identifier == this.QtiBuilder.QtiElement.ResponseIdentifier);
                    if ((responseDeclaration != null) && (responseDeclaration.DefaultValue != null) && (responseDeclaration.DefaultValue.Values != null) && (responseDeclaration.DefaultValue.Values.Count > 0))
                    {
                        selectedValues = responseDeclaration.DefaultValue.Values.Select(v => v.Text).ToList();
                    }
                }

                // This ID is the control's post-back name, so it must stay stable between requests
                // for the answer to be read back.
                String qtiCtrlId = parent.ID + "_" + this.QtiBuilder.QtiElement.ResponseIdentifier;
                CreateChildDropDownList(para, selectedValues, qtiCtrlId, currentAssessmentItemIdentifier);
            }

            // Break so we get the interactions below each other
            var br = new HtmlGenericControl("p") { EnableViewState = false };
            br.InnerHtml = "&nbsp;";
            br.Attributes.Add("class", "nbsp");
            parent.Controls.Add(br);
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Create the control to show the response in either edit score or result mode
        /// </summary>
        /// <param name="container">The parent control to add this new control to</param>
        /// <param name="selectedValues">The selected value to display</param>
        private void CreateChildOptionsDisplay(Control container, List<String> selectedValues)
        {
            // With no stored values, nothing is rendered, not even the "Your response:" label.
            if (selectedValues.Count > 0)
            {
                HtmlGenericControl outerDiv = new HtmlGenericControl("div") { EnableViewState = false };
                outerDiv.Attributes.Add("class", "response responseOuter");
                container.Controls.Add(outerDiv);

                // Add a header for:
                // 1. Assessment test result rendering mode
                // The descriptions of the selected responses
                outerDiv.Controls.Add(new HtmlGenericControl("label") { InnerText = "Your response:", EnableViewState = false });

                // Add a container to hold the options
                outerDiv.Controls.Add(new LiteralControl("<br />") { EnableViewState = false });

                HtmlGenericControl div = new HtmlGenericControl("div");
                div.Attributes.Add("class", "textEntry response textDisplay groupResponse");
                outerDiv.Controls.Add(div);

                string text = "";

                Guid id;
                // Only a first value that parses as a GUID is turned into a group name. Any other
                // value, or a missing lookup method, shows empty text under the label.
                if (Guid.TryParse(selectedValues[0], out id))
                {
                    if (((QtiRendererControlBase)this.Renderer).GetGroupNameMethod != null)
                    {
                        text = ((QtiRendererControlBase)this.Renderer).GetGroupNameMethod(id);
                    }
                }

                div.Controls.Add(new Literal() { Text = text, EnableViewState = false });
            }
        }

        /// <summary>
        /// Creat the co9ntrol to show the result in edit score mode
        /// </summary>
        /// <param name="container">The parent control to add this new control to</param>
        /// <param name="selectedValues">The selected value to display</param>
        /// <param name="id">The id to give this control</param>
        /// <param name="itemIdentifier">The current assessment item identifier</param>
        private void CreateChildDropDownList(Control container, IList<String> selectedValues, String id, String itemIdentifier)
        {

            if (((QtiRendererControlBase)this.Renderer).GetGroupsForTypeMethod != null)
            {
                AssessmentItem currentAssessmentItem = this.GetCurrentAssessmentItem(itemIdentifier);
                // The mandatory marker is added only when a result exists, the item has a
                // mandatory action, and this interaction's result is not yet complete. Otherwise
                // the class string is empty.
                String mandatoryClassHtml =
                    this.AssessmentResult != null &&
                    currentAssessmentItem.QuestionMandatoryAction != null &&
                    !this.QtiBuilder.QtiElement.IsMyResultComplete(currentAssessmentItem.Identifier,
                        this.AssessmentResult)
                        ? "incomplete-mandatory"
                        : "";
                Dictionary<String, String> choices;
                // If the group lookup throws, an empty set is used instead, which then gets the
                // "None" entry below. The page still renders.
                try
                {
                    choices =
                        ((QtiRendererControlBase)this.Renderer).GetGroupsForTypeMethod(
                            this.QtiBuilder.QtiElement.SelectedGroupId);
                }
                catch
                {
                    // Just in case we do not want to break everything
                    choices = new Dictionary<string, string>();
                }
                // The list always holds at least one option. When no groups are returned, the
                // single entry posts the value "None".
                if (choices.Count == 0)
                {
                    choices.Add("None", "None available");
                }


                DropDownList ddlb = new DropDownList()
                {
                    ID = id,
                    DataSource = choices,
                    DataValueField = "Key",
                    DataTextField = "Value"
                };

                // The class is added before DataBind, which fills the items from the dictionary
                // keys and values.
                AddClassTo(ddlb, mandatoryClassHtml);
                ddlb.DataBind();
                container.Controls.Add(ddlb);

                // A stored answer is selected only when it is still one of the offered keys. A
                // group that is no longer offered falls back to the placeholder.
                if ((selectedValues.Count > 0) && (choices.Keys.Contains(selectedValues[0])))
                {
                    ddlb.SelectedValue = selectedValues[0];
                }
                else
                {
                    // The placeholder is inserted after DataBind, because binding replaces the
                    // item list. It is disabled so it cannot be picked again, and its value is
                    // "-".
                    ListItem pleaseSelect = new ListItem("Please select", "-");
                    pleaseSelect.Attributes.Add("disabled", "disabled");
                    ddlb.Items.Insert(0, pleaseSelect);

                    ddlb.SelectedIndex = 0;
                }

                this.QtiControl = ddlb;
            }
            else
            {
                // When no group lookup method is set, a single explanatory item is shown. It is
                // still registered as the interaction's control.
                DropDownList ddlb = new DropDownList() { ID = id };
                ddlb.Items.Add("A list of available groups will be provided when users complete this assessment");
                ddlb.DataBind();
                container.Controls.Add(ddlb);

                this.QtiControl = ddlb;
            }
        }

        /// <summary>
        /// Helper method
        /// </summary>
        /// <param name="currentAssessmentItemIdentifier"></param>
        /// <returns></returns>
        private AssessmentItem GetCurrentAssessmentItem(String currentAssessmentItemIdentifier)
        {
            // For a single-item renderer, the item itself is returned whatever identifier is
            // passed in.
            var assessmentTest = this.Renderer.Assessment as AssessmentTest;
            if (assessmentTest == null)
            {
                return this.Renderer.Assessment as AssessmentItem;
            }
            else
            {
                return assessmentTest.GetAssessmentItemsFlatList().Find(item => item.Identifier == currentAssessmentItemIdentifier);
            }
        }

        /// <summary>
        /// Helper method for getting the correct answers from the given assessment item
        /// </summary>
        /// <param name="currentAssessmentItem"></param>
        /// <returns></returns>
        private List<String> GetCorrectAnswersFromAssessmentItem(AssessmentItem currentAssessmentItem)
        {
            // Note: Currently only supports interactions with a single response declaration.
            ResponseDeclaration responseDeclaration = currentAssessmentItem.ResponseDeclarations.Find(dec => dec.Identifier == this.QtiBuilder.QtiElement.ResponseIdentifier);

            // With no correct response declared, an empty list is returned.
            if (responseDeclaration.CorrectResponse != null)
            {
                return responseDeclaration.CorrectResponse.Values.Select(v => v.Text).ToList();
            }
            else
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Code to retrieve the modal feedback from the current assessment item
        /// </summary>
        /// <param name="currentAssessmentItem"></param>
        /// <returns></returns>
        private List<ModalFeedback> GetModalFeedbacksFromAssessmentItem(AssessmentItem currentAssessmentItem)
        {
            if (currentAssessmentItem.ModalFeedbacks != null)
            {
                return currentAssessmentItem.ModalFeedbacks;
            }
            else
            {
                return new List<ModalFeedback>();
            }
        }

        /// <summary>
        /// Code to add feedback to parent with the correct styling class names being added as necessary (recursive )
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="node"></param>
        /// <param name="outerElement"></param>
        private void AddElementInFeedbackToParentControl(Control parent, XmlNode node, Boolean outerElement)
        {
            if (node == null) { return; }

            // Text is HTML-encoded only when the renderer is a control whose page has an
            // application. Otherwise it is added as is.
            if (node.NodeType == XmlNodeType.Text || node.NodeType == XmlNodeType.Whitespace)
            {
                parent.Controls.Add(
                    this.Renderer is Control && ((Control)this.Renderer).Page.Application != null
                        ? new Literal() { Text = ((Control)this.Renderer).Page.Server.HtmlEncode(node.Value), EnableViewState = false }
                        : new Literal() { Text = node.Value, EnableViewState = false }
                    );
            }
            else
            {
                if (node.NodeType != XmlNodeType.Whitespace)
                {
                    // Each element node becomes a generic control with the same tag name and a
                    // copy of all its attributes.
                    HtmlGenericControlWithSelfClose newGeneric =
                        new HtmlGenericControlWithSelfClose(node.Name);
                    parent.Controls.Add(newGeneric);
                    // Work through XmlAttributes
                    if (node.Attributes != null)
                    {
                        foreach (XmlAttribute xmlAttribute in node.Attributes)
                        {
                            newGeneric.Attributes[xmlAttribute.Name] = xmlAttribute.Value;
                        }
                    }
                    // If outside element must get its class list as well
                    if (outerElement)
                    {
                        // Only the outermost element gets the "feedback" class, appended to any
                        // class it already had.
                        newGeneric.Attributes["class"] += " feedback "; // Class names with a space infront and behind
                        newGeneric.Attributes["class"].Trim();
                    }
                    // Loop through child nodes
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        // Child nodes are never outer elements, so "feedback" is added once per
                        // feedback block.
                        this.AddElementInFeedbackToParentControl(newGeneric, childNode, false);
                    }
                }
            }
        }

        #endregion
    }
}
