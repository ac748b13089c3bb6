using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.Compression;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.WebControls.Builder.Base;
using Control = System.Web.UI.Control;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base
{
    /// <summary>Abstract base class for derived classes that create the html controls (System.web.ui.Controls) that will represent a qti element on the web page.</summary>
    public abstract class QtiWebControlGenerator<TQti> : IQtiWebControlGenerator<TQti> where TQti : Qti
    {
        /// <summary>
        /// Set only by AddControlsToParent, so ParentControl stays null until controls have been
        /// added.
        /// </summary>
        private Control _parent;

        /// <summary>Adds the ctrls to parent.</summary>
        /// <param name="parent">The parent.</param>
        protected abstract void AddCtrlsToParent(Control parent);

        /// <summary>Gets and sets the qti element.</summary>
        /// <value>The qti element.</value>
        public Builder.Base.Builder<TQti> QtiBuilder { get; private set; }

        /// <summary>The qti control</summary>
        /// <value>The qti control.</value>
        public IQtiRendererControl Renderer { get; private set; }

        /// <summary>Initializes a new instance of the control generator.</summary>
        /// <param name="qtiBuilder">Builds QTIv2.1 objects for Assessment Tests and individual Assessment Items.</param>
        /// <param name="renderer">The qti control.</param>
        // ReSharper disable once SuggestBaseTypeForParameter
        protected QtiWebControlGenerator(IBuilder<TQti> qtiBuilder, IQtiRendererControl renderer)
        {
            // Only the builder is checked; a null renderer is accepted, and the mode properties
            // below then fall back to defaults.
            if (qtiBuilder == null)
                throw new ArgumentNullException("qtiElement", Properties.Resources.ErrorNullQtiElement);

            // The cast throws if the builder implements IBuilder but is not a Builder subclass.
            QtiBuilder = (Builder.Base.Builder<TQti>) qtiBuilder;
            Renderer = renderer;
        }

        /// <summary>Determines whether the qti element (or the given secondary interaction) is a block interaction, and if so translates the prompt and replaces the current prompt with the translated version</summary>
        /// <param name="parentAssessmentItem">The parent assessment item.</param>
        /// <param name="secondaryInteraction">The secondary interaction; optional parameter.</param>
        // ReSharper disable once ParameterTypeCanBeEnumerable.Global
        public void TranslatePrompt (AssessmentItem parentAssessmentItem, BlockInteraction secondaryInteraction = null)
        {
            // An explicit secondary interaction takes priority over this generator's own element.
            var blockInteraction = secondaryInteraction ?? QtiBuilder.QtiElement as BlockInteraction;
            if (blockInteraction == null || parentAssessmentItem == null)
            {
                return;
            }

            var wholeTestRenderer = Renderer as RenderAssessmentTest;
            // ReSharper disable once PossibleNullReferenceException
            if (parentAssessmentItem?.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true && wholeTestRenderer != null && wholeTestRenderer.GetTranslatedTextMethod != null)  // translation for item
            {
                // find translation for language currently displayed in window
                var translatedPromptString = wholeTestRenderer.GetTranslatedTextMethod(((SectionPart) parentAssessmentItem.ParentAssessmentItemRef.Section).Identifier, "Prompt", parentAssessmentItem.GuidIdentifier, blockInteraction.ResponseIdentifier, null);
                // A null translation leaves the original prompt in place.
                if (translatedPromptString != null)
                {
                    // The element uses the document's default namespace so it matches the other
                    // elements; the local name must be lowercase "prompt".
                    var xmlElement = blockInteraction.QtiXml.OwnerDocument.CreateElement("prompt", (blockInteraction.QtiXml.OwnerDocument.DocumentElement).GetAttribute("xmlns"));//NOTE: the "prompt" as the first  parameters in this function must for some reason be lowercase! (and not "Prompt")
                    // Assigning InnerXml parses the text, so the translated string must be
                    // well-formed XML content.
                    xmlElement.InnerXml = translatedPromptString;
                    blockInteraction.Prompt = new Prompt(xmlElement);
                }
            }
        }

        /// <summary>Gets the result of an assessment.</summary>
        /// <value>The assessment result.</value>
        public AssessmentResult AssessmentResult
        {
            get { return Renderer == null ? null : Renderer.AssessmentResult; }
        }

        /// <summary>The mode of qti rendering.</summary>
        /// <value>The rendering mode.</value>
        public RenderingMode RenderingMode
        {
            // With no renderer, each setting falls back: Preview, addition of manual marks only,
            // single items, scrolling allowed, correct answer hidden.
            get { return Renderer == null ? RenderingMode.Preview : Renderer.RenderingMode; }
        }

        /// <summary>The manual marking mode</summary>
        /// <value>The manual marking mode.</value>
        public ManualMarkingMode MarkingMode
        {
            get { return Renderer == null ? ManualMarkingMode.AdditionOfManualMarksOnly : Renderer.ManualMarkingMode; }
        }

        /// <summary>The item mode</summary>
        /// <value>The item mode.</value>
        public AssessmentItemMode ItemMode
        {
            get { return Renderer == null ? AssessmentItemMode.SingleItems : Renderer.ItemMode; }
        }

        /// <summary>The do you want to allow scrolling?</summary>
        /// <value>if allow scrolling.</value>
        public bool AllowScrolling
        {
            get { return Renderer == null || Renderer.AllowScrolling; }
        }

        /// <summary>Show the correct answer in preview?</summary>
        public bool ShowCorrectAnswerInPreview
        {
            get { return Renderer != null && Renderer.ShowCorrectAnswerInPreview; }
        }

        /// <summary>The parent control this control has been added to.</summary>
        /// <value>The parent control.</value>
        public Control ParentControl
        {
            get { return _parent; }
        }

        /// <summary>Adds the control generated by this object to the specified parent.</summary>
        /// <param name="parent">The parent.</param>
        public void AddControlsToParent(Control parent)
        {
            // The parent is stored before the subclass runs, so overrides can read ParentControl
            // while building.
            _parent = parent;
            AddCtrlsToParent(parent);
        }

        /// <summary>Contains the main ccontrol associated with this control generator.</summary>
        /// <value>The qti control.</value>
        public Control QtiControl { get; set; }

        /// <summary>Contains the score report /editing controls.</summary>
        /// <value>The score control.</value>
        public Control ScoreControl { get; set; }

        /// <summary>Formats non-html text by replacing the /r/n (carriage return) characters with paragraph marks (to replicate newlines)./></summary>
        /// <param name="fileText">The fileText.</param>
        protected string FormatNonHTMLText(string fileText)
        {
            var renderer = Renderer as Control;
            // Encoding needs a page with an application; without one, the text is returned
            // unchanged and unencoded.
            if (renderer?.Page.Application != null)
            {
                // Text is HTML-encoded first, then each line break starts a new paragraph; empty
                // paragraphs get a space so blank lines keep height. For "a\r\n\r\nb", the result
                // is <p>a</p><p>&nbsp;</p><p>b</p>.
                return ("<p>" + renderer.Page.Server.HtmlEncode(fileText).Replace("\r\n", "</p><p>").Replace("\n", "</p><p>") + "</p>").Replace("<p></p>", "<p>&nbsp;</p>"); //Hack
            }
            return fileText;
        }


        #region addControlHandlers

        /// <summary>Adds the QTI renderer answer button clicked handler.</summary>
        /// <param name="button">The button.</param>
        internal static void AddQtiRendererAnswerButtonClickedHandler(IButtonControl button)
        {
            // The handler is attached only if a response-handling renderer is found above the
            // button; otherwise the click is never wired. The other wiring methods follow the same
            // rule.
            IQtiResponseHandlingRenderer handlingRenderer = GetResponseHandlingRendererContainer((Control) button);
            // ReSharper disable once PossibleNullReferenceException
            if (handlingRenderer != null)
                button.Click += handlingRenderer.AnswerButtonClicked;
        }

        /// <summary>Adds the QTI renderer submit button clicked handler.</summary>
        /// <param name="button">The button.</param>
        internal static void AddQtiRendererSubmitButtonClickedHandler(IButtonControl button)
        {
            IQtiResponseHandlingRenderer handlingRenderer = GetResponseHandlingRendererContainer((Control) button);
            // ReSharper disable once PossibleNullReferenceException
            if (handlingRenderer != null)
                button.Click += handlingRenderer.SubmitButtonClicked;
        }

        /// <summary>Adds the QTI renderer save button clicked handler.</summary>
        /// <param name="button">The button.</param>
        internal static void AddQtiRendererSaveButtonClickedHandler(IButtonControl button)
        {
            IQtiResponseHandlingRenderer handlingRenderer = GetResponseHandlingRendererContainer((Control) button);
            // ReSharper disable once PossibleNullReferenceException
            if (handlingRenderer != null)
                button.Click += handlingRenderer.SaveButtonClicked;
        }

        /// <summary>Adds the QTI renderer secondary save button clicked handler.</summary>
        /// <param name="button">The button.</param>
        internal static void AddQtiRendererSecondarySaveButtonClickedHandler(IButtonControl button)
        {
            IQtiResponseHandlingRenderer handlingRenderer = GetResponseHandlingRendererContainer((Control) button);
            // ReSharper disable once PossibleNullReferenceException
            if (handlingRenderer != null)
                button.Click += handlingRenderer.SecondarySaveButtonClicked;
        }

        /// <summary>Adds the QTI renderer submit score button clicked handler.</summary>
        /// <param name="button">The button.</param>
        internal static void AddQtiRendererSubmitScoreButtonClickedHandler(IButtonControl button)
        {
            IQtiResponseHandlingRenderer handlingRenderer = GetResponseHandlingRendererContainer((Control) button);
            // ReSharper disable once PossibleNullReferenceException
            if (handlingRenderer != null)
                button.Click += handlingRenderer.SubmitScoreButtonClicked;
        }

        /// <summary>Adds the QTI renderer navigation menu changed handler</summary>
        /// <param name="navMenu">The nav menu.</param>
        internal static void AddQtiRendererNavigationMenuChangeHandler(DropDownList navMenu)
        {
            IQtiResponseHandlingRenderer handlingRenderer = GetResponseHandlingRendererContainer(navMenu);
            // ReSharper disable once PossibleNullReferenceException
            if (handlingRenderer != null)
                navMenu.SelectedIndexChanged += handlingRenderer.NavMenuChanged;
        }

        /// <summary>Adds the QTI renderer previous item button clicked handler.</summary>
        /// <param name="button">The button.</param>
        internal static void AddQtiRendererPreviousItemButtonClickedHandler(IButtonControl button)
        {
            IQtiResponseHandlingRenderer handlingRenderer = GetResponseHandlingRendererContainer((Control) button);
            // ReSharper disable once PossibleNullReferenceException
            if (handlingRenderer != null)
                button.Click += handlingRenderer.PreviousItemButtonClicked;
        }

        /// <summary>Adds the QTI renderer next item button clicked handler.</summary>
        /// <param name="button">The button.</param>
        internal static void AddQtiRendererNextItemButtonClickedHandler(IButtonControl button)
        {
            IQtiResponseHandlingRenderer handlingRenderer = GetResponseHandlingRendererContainer((Control) button);
            // ReSharper disable once PossibleNullReferenceException
            if (handlingRenderer != null)
                button.Click += handlingRenderer.NextItemButtonClicked;
        }

        /// <summary>Gets the response handling renderer container.</summary>
        /// <param name="controlInHierarchy">The control in hierarchy.</param>
        /// <returns></returns>
        private static IQtiResponseHandlingRenderer GetResponseHandlingRendererContainer(Control controlInHierarchy)
        {
            if (controlInHierarchy == null)
            {
                return null;
            }
            IQtiResponseHandlingRenderer handlingRenderer;
            do
            {
                // The search starts with the control itself, so a control that is itself a
                // renderer is returned at once.
                handlingRenderer = controlInHierarchy as IQtiResponseHandlingRenderer;
                controlInHierarchy = controlInHierarchy.Parent;
            } while (handlingRenderer == null && controlInHierarchy != null);
            return handlingRenderer;
        }
        #endregion

        // Centralized AddClass methods for various controls ... never pass anything except the two parameters below ...

        /// <summary>Adds the css class to the control.</summary>
        /// <param name="control">The control to be enhanced with class attribute.</param>
        /// <param name="cssClass">The css class.</param>
        protected static void AddClassTo(HtmlControl control, string cssClass)
        {
            // An existing class is extended with a space separator rather than overwritten, so
            // calling twice with "a" then "b" gives "a b".
            if (!control.Attributes.Keys.Cast<string>().Contains("class"))
                control.Attributes.Add("class", cssClass);
            else
                control.Attributes["class"] = control.Attributes["class"] + (" " + cssClass);
        }

        /// <summary>Adds the css class to the control.</summary>
        /// <param name="control">The control to be enhanced with class attribute.</param>
        /// <param name="cssClass">The css class.</param>
        protected static void AddClassTo(WebControl control, string cssClass)
        {
            if (!control.Attributes.Keys.Cast<string>().Contains("class"))
                control.Attributes.Add("class", cssClass);
            else
                control.Attributes["class"] = control.Attributes["class"] + ( " " + cssClass);
        }

        /// <summary>Creates the translation UI control (usually a DDL, may be a label or null).</summary>
        /// <param name="interactionIdentifier">The interaction identifier.</param>
        /// <param name="translationDictionary">The translation dictionary.</param>
        /// <param name="wholeTestRenderer">The whole test renderer typed as base.</param>
        /// <returns></returns>
        protected Control CreateTranslationDdl(string interactionIdentifier, Dictionary<string, string> translationDictionary, RenderAssessmentTest wholeTestRenderer)
        {
            // Two or more languages give a dropdown, one gives a plain label, and none gives null.
            if (translationDictionary.Count > 1)
            {
                var originalOption = new Dictionary<string, string>();
                // The entry with a null value is taken as the original language only when exactly
                // one such entry exists; zero or several give the "language unknown" option.
                var originalTextOption = translationDictionary.Count(kvp => kvp.Value == null) == 1 ? translationDictionary.Single(kvp => kvp.Value == null) : (KeyValuePair<string, string>?) null; //There should be only one null
                if (originalTextOption != null)
                {
                    // The original option's value is "default", since a null would not bind as a
                    // list value.
                    originalOption.Add(originalTextOption.Value.Key + " (original text)", "default"); //Value can't be null
                }
                else
                {
                    originalOption.Add("Original text (language unknown)", "default"); //Value can't be null
                }
                // Translated entries show "<key> (translated text)" and use the key as the value;
                // the original text entry comes first.
                var nonNullLangTextDict = translationDictionary.Where(kvp => kvp.Value != null).ToDictionary(kvp => kvp.Key + " (translated text)", kvp => kvp.Key);
                var combinedDict = originalOption.Union(nonNullLangTextDict);
                var id = "ddlTranslation" + interactionIdentifier;
                var ddl = new DropDownList //KVP pits the displayed text for language type to the actual language
                {
                                              ID = id,
                                              DataSource = combinedDict,
                                              DataTextField = "Key",
                                              DataValueField = "Value",
                                              ClientIDMode = ClientIDMode.Static
                };
                AddClassTo(ddl, "translationDropdown");
                ddl.DataBind();
                // The saved language is looked up by the dropdown's static ID, so the ID must stay
                // fixed across postbacks.
                var language = wholeTestRenderer.GetInteractionLanguage(id);
                if (!string.IsNullOrWhiteSpace(language))
                {
                    // Setting SelectedValue throws if the saved value is not in the list.
                    ddl.SelectedValue = language;
                }

                //Set the on changed to the method in the main rendering engine
                ddl.AutoPostBack = true;
                // AutoPostBack sends each change back to the server straight away, where the
                // renderer records the new language.
                ddl.SelectedIndexChanged += wholeTestRenderer.InteractionLanguageChanged;
                return ddl;
            }
            if (translationDictionary.Count == 1)
            {
                return new HtmlGenericControl("p"){InnerText = translationDictionary.First().Value == null ? translationDictionary.First().Key + " (original text)" : translationDictionary.First().Key + " (translated text)"};
            }
            return null;
        }

        /// <summary>Adds the summary response controls.</summary>
        /// <param name="parent">The parent.</param>
        /// <param name="identifierFromControl">The identifier from control.</param>
        /// <param name="wholeTestRenderer">The whole test renderer (as base class "RenderAssessmentTest" rather than derived leaf-class)</param>
        /// <param name="createLinksFromResponses">if set to <c>true</c> [create links from responses].</param>
        protected void AddSummaryResponseControls(Control parent, string identifierFromControl, RenderAssessmentTest wholeTestRenderer, bool createLinksFromResponses = false)
        {
            var interaction = QtiBuilder.QtiElement as Interaction;
            if (interaction != null)
            {
                // CustomChoice and Signature interactions store extra responses under secondary
                // identifiers, so those are added to get every response column.
                var responseList = new List<string> {interaction.ResponseIdentifier};
                if (interaction is CustomChoiceInteraction)
                {
                    responseList.Add(((CustomChoiceInteraction) interaction).SecondaryResponseIdentifier);
                }
                else if (interaction is SignatureInteraction)
                {
                    var sigInteraction = interaction as SignatureInteraction;
                    // ReSharper disable once PossibleNullReferenceException
                    responseList.Add(sigInteraction.SecondaryResponseIdentifier);
                    // ReSharper disable once PossibleNullReferenceException
                    if (sigInteraction.DateTimePart != null && !string.IsNullOrWhiteSpace(((Interaction) sigInteraction.DateTimePart).ResponseIdentifier))
                    {
                        responseList.Add(((SignatureInteraction) interaction).DateTimePart.ResponseIdentifier);
                    }
                }
                var responseTable = wholeTestRenderer.GetResultTableMethod(wholeTestRenderer.ResultIdsForMultipleResultTable, identifierFromControl, responseList.ToArray());
                var responseDivContainer = new HtmlGenericControl("div"){EnableViewState = false};
                parent.Controls.Add(responseDivContainer);
                responseDivContainer.Controls.Add(new HtmlGenericControl("label"){InnerText = "Responses:", EnableViewState = false});
                responseDivContainer.Controls.Add(new LiteralControl("<br />"){EnableViewState = false});
                // A table needs at least two columns, the assessor column plus one response
                // column; the second test is always true when the first one is.
                if (responseTable != null && responseTable.Columns.Count > 1 && responseTable.Columns.Count > 0)
                {
                    var tableContainer = new HtmlGenericControl("div") {EnableViewState = false};
                    tableContainer.Attributes.Add("class", "summary-response");
                    // The explicit grid style is applied only from three columns upward; with two,
                    // the stylesheet's "summary-response" class alone sets the layout.
                    if (responseTable.Columns.Count > 2) tableContainer.Attributes.Add("style",ConstructTableStyle(responseTable));

                    //Create Response Body
                    for (var oRow = 0; oRow < responseTable.Rows.Count; oRow++)
                    {
                        var isSelfAssessment = responseTable.Rows[oRow][0].ToString().Trim() == "Self Assessment";
                        // Only the first row, and only when its first cell is blank, is treated as
                        // a header.
                        var isHeaderRow = oRow == 0 && string.IsNullOrWhiteSpace(responseTable.Rows[oRow][0].ToString().Trim());
                      
                        var rowContainer = new HtmlGenericControl("div"){EnableViewState = false};
                        var rowStyle = "assessor box";
                        if (isSelfAssessment) rowStyle += " selfAssessment";
                        if (isHeaderRow) rowStyle += " headerRow";
                        rowContainer.Attributes.Add("class", rowStyle);
                        // The explicit row number is for the old Microsoft grid, which does not
                        // place items automatically.
                        rowContainer.Attributes.Add("style", String.Format("-ms-grid-row: {0};", oRow+1));
                        rowContainer.Controls.Add(new LiteralControl(HttpUtility.HtmlEncode(responseTable.Rows[oRow][0].ToString())));
                        tableContainer.Controls.Add(rowContainer);

                        for (var oCol = 1; oCol < responseTable.Columns.Count; oCol++)
                        {
                            var response = responseTable.Rows[oRow][oCol].ToString();
                            var responseContainer = new HtmlGenericControl("div"){EnableViewState = false};
                            
                            var responseStyle = "textentry response textDisplay box";
                            if (isSelfAssessment) responseStyle += " selfAssessment";
                            if (isHeaderRow) responseStyle = "box headerRow";

                            responseContainer.Attributes.Add("class", responseStyle);
                            // In the Microsoft grid every other column is a 2px gap, so response
                            // column n sits at track 2n+1: column 2 at track 5. Column 1 stays
                            // unset and falls into the default column placement.
                            var colStyle = oCol > 1 ? String.Format("-ms-grid-column: {0};", oCol * 2 + 1) : ""; //Only applies to responses not Assessor
                            responseContainer.Attributes.Add("style", String.Format("-ms-grid-row: {0};{1}", oRow + 1, colStyle));

                            // Any value that starts with "http" becomes a download link; all other
                            // values are HTML-encoded as plain text.
                            if (createLinksFromResponses && responseTable.Rows[oRow][oCol].ToString().StartsWith("http"))
                            {
                                responseContainer.Controls.Add(new HyperLink { NavigateUrl = response, Text = "Click to download/view this file", CssClass = "qtidownload", Target = "_blank" });
                            }
                            else
                            {
                                responseContainer.Controls.Add(new LiteralControl(HttpUtility.HtmlEncode(response)));
                            }
                            tableContainer.Controls.Add(responseContainer);
                        }
                    }
                    responseDivContainer.Controls.Add(tableContainer);
                }
                else
                {
                    responseDivContainer.Controls.Add(new HtmlGenericControl("label"){InnerText = "No results found", EnableViewState = false});
                }
            }
        }

        private static string ConstructTableStyle(System.Data.DataTable responseTable)
        {
            // The assessor column is 150px wide, and each response column is 50 to 200px. For
            // three table columns this gives "150px minmax(50px, 200px) minmax(50px, 200px)".
            var columnStyle = new StringBuilder("grid-template-columns: 150px"); //Assessor Column
            var msColumnStyle = new StringBuilder("-ms-grid-columns: 150px"); //Legacy MS style (must be set with no pixel qualifier, other than the width uniformity of each column)

            //Apply a style to each columns with a unique width
            for (int ii = 1; ii < responseTable.Columns.Count; ii++)
            {
                columnStyle.Append(" minmax(50px, 200px)");
                // The Microsoft style puts a 2px gap before each response column, which is why
                // response cells use odd column tracks.
                msColumnStyle.Append(" 2px minmax(50px, 200px)");
            }
            columnStyle.Append(";");
            msColumnStyle.Append(";");
            return columnStyle + " " + msColumnStyle;
        }

        /// <summary>Gets the current assessment item.</summary>
        /// <param name="currentAssessmentItemIdentifier">The current assessment item identifier.</param>
        /// <returns>AssessmentItem.</returns>
        protected AssessmentItem GetCurrentAssessmentItem (string currentAssessmentItemIdentifier)
        {
            // set up a convenience reference to the  item backing this webcontrol, and if not found (single item assessments) use the current assessment object
            var currentAssessmentItem = Renderer.Assessment as AssessmentTest ?? null;
            if (currentAssessmentItem == null)
                return Renderer.Assessment as AssessmentItem;

            // Returns null when no item in the flat list has the given identifier.
            return currentAssessmentItem.GetAssessmentItemsFlatList().Find(item => item.Identifier == currentAssessmentItemIdentifier);
        }
    }
}
