using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.CustomControls;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.Enums;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.Declarations;
using SYNEMEX.Library.Domain.Dates;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
	/// <summary>
	/// Class to generate web controls for date time interaction elements.
	/// </summary>
	public class DateTimeInteractionControlGenerator : QtiWebControlGenerator<DateTimeInteraction>
	{
		#region Constructor
		/// <summary>
		/// Constructor to accept a builder
		/// </summary>
		/// <param name="qtiElement"></param>
		/// <param name="renderer"></param>
        public DateTimeInteractionControlGenerator(DateTimeInteractionBuilder qtiElement, IQtiRendererControl renderer) : base(qtiElement, renderer)
		{			
		}
        #endregion
        #region Abstract method overrides
		/// <summary>
		/// Create the child controls for the interaction and add them to the parent container
		/// </summary>
		/// <param name="parent">The parent container to hold the child controls</param>
		protected override void AddCtrlsToParent (Control parent)
		{
			var currentAssessmentItemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
            AssessmentItem currentAssessmentItem = this.GetCurrentAssessmentItem(currentAssessmentItemIdentifier);
            var renderAssessmentTest = this.Renderer as RenderAssessmentTest;
            if ((currentAssessmentItem.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true) && renderAssessmentTest != null && renderAssessmentTest.GetTranslatedTextMethod != null)
            {
                TranslatePrompt(currentAssessmentItem);
            }
			// set the dateFormat to use
			string dateFormat = (this.Renderer is QtiRendererControlBase) && !string.IsNullOrWhiteSpace(((QtiRendererControlBase)this.Renderer).DateFormat)
				? ((QtiRendererControlBase)this.Renderer).DateFormat : System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			// set the javascriptDateFormat to use for the date control
			string javascriptDateFormat = (this.Renderer is QtiRendererControlBase) && !string.IsNullOrWhiteSpace(((QtiRendererControlBase)this.Renderer).JavascriptDateFormat)
				? ((QtiRendererControlBase)this.Renderer).JavascriptDateFormat : (dateFormat.Replace("M", "m").Replace("yy", "y"));
            // flag whether the response should be in line with the prompt and not on a seperate line.
            bool displayResponseInline = (this.Renderer is QtiRendererControlBase) && ((QtiRendererControlBase)this.Renderer).DateTimeResponseInline;

			// Output this interaction- prompt then select box of possible choices
			AssessmentElementContainerControl para = new AssessmentElementContainerControl("div", (Qti)this.QtiBuilder.QtiElement);
			para.ID = parent.ID + "_" + this.QtiBuilder.QtiElement.ResponseIdentifier + "_p";
			para.Attributes.Add("class", "interaction" );
			parent.Controls.Add(para);

			// Create prompt child control and add to this tree
			if (this.QtiBuilder.QtiElement.Prompt != null)
			{
				foreach (BodyElement childElement in this.QtiBuilder.QtiElement.Prompt.Children)
				{
					var builder = new BodyElementBuilder(
						this.QtiBuilder,
						childElement,
						this.Renderer,
						this.QtiBuilder.QtiElement.ContentPackage
						);
					builder.ControlGenerator.AddControlsToParent(para);
				}
                // create the response control inline so if there is a prompt add a space to highlight this
                if (displayResponseInline)
                {
                    // The space separates an inline response control from the prompt text. It is
                    // added only when a prompt exists.
                    para.Controls.Add(new LiteralControl(" "));
                }
            }

            // now add the response control, markup and scripting to render
            this.AddInteractionTextToParent(para, dateFormat, javascriptDateFormat, displayResponseInline);

			// Break so we get the interactions below each other
            HtmlGenericControl br = new HtmlGenericControl("p") { EnableViewState = false };
            br.InnerHtml = "&nbsp;";
            br.Attributes.Add("class", "nbsp");
			parent.Controls.Add(br);
		}

		#endregion
		#region Private methods
		/// <summary>
		/// Helper method to add the interaction text to the parent element
		/// </summary>
		/// <param name="parent"></param>
        /// <param name="dateFormat">The date format to use </param>
        /// <param name="javascriptDateFormat">The javascript date format to use </param>
        /// <param name="displayResponseInline">Flag indicating whether the response is inline or outside the prompt </param>
		private void AddInteractionTextToParent (HtmlGenericControl parent, string dateFormat, string javascriptDateFormat, bool displayResponseInline)
        {
            string currentAssessmentItemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
            System.Collections.Generic.List<string> selectedValues = SYNEMEX.Qtiv2p1.ResultFinder.InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(this.AssessmentResult, currentAssessmentItemIdentifier, this.QtiBuilder.QtiElement.ResponseIdentifier);
            RenderAssessmentTest rat = this.Renderer as RenderAssessmentTest;
            // In MultipleResult mode, the summary table takes over only when the renderer supplies
            // a result-table method and result IDs. Otherwise the single response is shown.
            if (this.RenderingMode == RenderingMode.MultipleResult && rat != null && rat.GetResultTableMethod != null && rat.ResultIdsForMultipleResultTable != null && rat.ResultIdsForMultipleResultTable.Count > 0) { AddSummaryResponseControls(parent, currentAssessmentItemIdentifier, rat, false); }
			else if (this.RenderingMode == RenderingMode.Result || this.RenderingMode == RenderingMode.ResultEditScore || this.RenderingMode == RenderingMode.FilteredEditScore || this.RenderingMode == RenderingMode.MultipleResult)
			{
				// An empty or missing first value shows nothing, not even the label.
				if (selectedValues.Count > 0 && !String.IsNullOrEmpty(selectedValues[0]))
				{
                    HtmlGenericControl responseParent;
                    // if using an inline repsonse control m
                    if (displayResponseInline)
                    {
                        // Inline display writes straight into the prompt's container, with no
                        // label or wrapper.
                        responseParent = parent;
                    }
                    else
                    {
                        responseParent = new HtmlGenericControl("div") { EnableViewState = false };
                        responseParent.Attributes.Add("class", "responseOuter");
                        parent.Controls.Add(responseParent);

                        // Add a header for:
                        // 1. Assessment test result rendering mode
                        // The descriptions of the selected responses
                        responseParent.Controls.Add(new HtmlGenericControl("label") { InnerText = "Your response:", EnableViewState = false });

                        // Add a container to hold the options
                        responseParent.Controls.Add(new LiteralControl("<br />") { EnableViewState = false });
                    }
					this.OutputResponse(selectedValues[0], responseParent, dateFormat, displayResponseInline);
				}
			}
			else
			{
				// Interaction may or may not have a defalt value in the response declaration so need to check for this
				DateTime defaultTime = DateTime.UtcNow;
				ResponseDeclaration responseDeclaration = this.QtiBuilder.AssessmentItemBuilder.QtiElement.ResponseDeclarations.Find(od => od.Identifier == this.QtiBuilder.QtiElement.ResponseIdentifier);
                // Both defaults come from the current UTC time shown as local time. They are
                // captured before TryParse below overwrites defaultTime, even when parsing fails.
                DateTime defaultValue = SynemexDateTime.ToLocal(defaultTime);
				TimeSpan timeValue = SynemexDateTime.ToLocal(defaultTime).TimeOfDay;
				// A declared default replaces only the date. The time still defaults to the
				// current local time.
				if ((responseDeclaration != null) && (responseDeclaration.DefaultValue != null) && (responseDeclaration.DefaultValue.Values != null) && (responseDeclaration.DefaultValue.Values.Count > 0) &&(DateTime.TryParse(responseDeclaration.DefaultValue.Values[0].Text, out defaultTime)))
				{ 
					// Assume enough to work with date only - if you want more then different control needed
					defaultValue = defaultTime.Date; 
				}

                AssessmentItem currentAssessmentItem = this.GetCurrentAssessmentItem(currentAssessmentItemIdentifier);
				String mandatoryClassHtml = 
					this.AssessmentResult != null && 
					currentAssessmentItem.QuestionMandatoryAction != null &&
					!QtiBuilder.QtiElement.IsMyResultComplete(currentAssessmentItem.Identifier, this.AssessmentResult) ?
					"incomplete-mandatory" : "";

                
                // create the QtiDateTimeControl
                var result = new QtiDateTimeControl()
                {
                    ResponseFormat = this.QtiBuilder.QtiElement.Format,
                    ID = "DateTime_" + this.QtiBuilder.QtiElement.ResponseIdentifier,
                    AllowedValues = (DateValidationValues?)this.QtiBuilder.QtiElement.AllowedDateValue,
                    ValidationGroup = (this.Renderer as WebControl).ClientID,
                    ToLocalDateTimeMethod = (this.Renderer is QtiRendererControlBase ? ((QtiRendererControlBase)this.Renderer).ToLocalDateTimeMethod : null),
                    DateFormat = dateFormat,
                    JavascriptDateFormat = javascriptDateFormat
                };
                // An empty class string is passed when the mandatory marker does not apply.
                result.AddClass(mandatoryClassHtml);

                parent.Controls.Add(result);

                // QtiControl is set before the scripts and values, so later steps work on the
                // registered control.
                this.QtiControl = result;

                this.AddScripts(this.QtiControl);

                // Set the default value
                result.DateValue = defaultValue;
                result.TimeValue = timeValue;

                // Register the control's validator with the test renderer
                var renderer = this.Renderer as RenderAssessmentTest;
                // Validators are collected only by a test renderer, and only when the control
                // created one.
                if (renderer != null && result.Validator != null)
                {
                    renderer.Validators.Add(result.Validator);
                }

                // populate the control with the response value
                DateTime responseDate = DateTime.MinValue;
                // A stored value that does not parse leaves the defaults in place.
                if (selectedValues.Count > 0 && !string.IsNullOrEmpty(selectedValues[0]) && DateTime.TryParse(selectedValues[0], out responseDate))
                {
                    switch (this.QtiBuilder.QtiElement.Format)
                    {
                        case DateTimeFormat.Date:
                            result.DateValue = responseDate.Date;
                            break;

                        case DateTimeFormat.Time:
                            result.TimeValue = responseDate.TimeOfDay;
                            break;

                        case DateTimeFormat.DateTime:
                            result.DateValue = responseDate.Date;
                            result.TimeValue = responseDate.TimeOfDay;
                            break;
                    }
                }

				if (this.RenderingMode == RenderingMode.Preview && this.Renderer.ShowCorrectAnswerInPreview)
				{
					string correctString = null;
					// A correct value of DateTime.MinValue counts as unset, and nothing is shown.
					if (this.QtiBuilder.QtiElement.CorrectValue != null && this.QtiBuilder.QtiElement.CorrectValue != DateTime.MinValue)
					{
						switch (this.QtiBuilder.QtiElement.Format)
						{
							case DateTimeFormat.Date:
								correctString = this.QtiBuilder.QtiElement.CorrectValue.Value.Date.ToShortDateString();
								break;
							case DateTimeFormat.Time:
								// TimeSpan formats need the colon escaped. "hh" gives hours 00–23,
								// so 14:05 stays "14:05".
								correctString = this.QtiBuilder.QtiElement.CorrectValue.Value.TimeOfDay.ToString("hh\\:mm");
								break;
							case DateTimeFormat.DateTime:
								// This fixed year-month-day string reads back the same way in any
								// culture when OutputResponse parses it.
								correctString = this.QtiBuilder.QtiElement.CorrectValue.Value.ToString("yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
								break;
						}
					}
					if (!String.IsNullOrEmpty(correctString))
					{
						parent.Controls.Add(new LiteralControl() { Text = "<br /> Correct:<br />", EnableViewState = false });
						// The correct answer is rendered through the same path as a response, so
						// it gets the same formatting and the correct/incorrect class.
						this.OutputResponse(correctString, parent, dateFormat, displayResponseInline);
					}
				}
			}
        }

        /// <summary>
        /// Method to output the response control.  Used for showing result in correct or response mode or when adding the
        /// edit score mode or just showing the correct answer
        /// </summary>
        /// <param name="responseValue">The response value to use as a string</param>
        /// <param name="parentControl">The parent control to add this new control to</param>
        /// <param name="dateFormat">The date format to use </param>
        /// <param name="displayResponseInline">Flag indicating whether the response is inline or outside the prompt </param>
        private void OutputResponse(string responseValue, HtmlGenericControl parentControl, string dateFormat, bool displayResponseInline)
        {
            HtmlGenericControl responseContainer = new HtmlGenericControl("div");
            if (displayResponseInline)
            {
                // Inline display reuses the parent, so the CSS class below is added to the parent
                // itself.
                responseContainer = parentControl;
            }
            else
            {
                parentControl.Controls.Add(responseContainer);
            }

            DateTime responseDateTime;
            bool isCorrect = false;
            String responseDisplay = "";
            // An unparseable value still gets a container, with empty text and the not-correct
            // class.
            if (DateTime.TryParse(responseValue, out responseDateTime))
            {
                if (displayResponseInline)
                {
                    // Inline display always uses the long month-name format, whatever format was
                    // configured.
                    dateFormat = "MMMM dd, yyyy";
                }
                switch (this.QtiBuilder.QtiElement.Format)
                {
                    case DateTimeFormat.Date:
                        responseDisplay = responseDateTime.Date.ToString(dateFormat);
                        break;

                    case DateTimeFormat.Time:
                        responseDisplay = responseDateTime.TimeOfDay.ToString("hh\\:mm");
                        break;

                    case DateTimeFormat.DateTime:
                        responseDisplay = responseDateTime.ToString(dateFormat + " HH:mm");
                        break;
                }

                // Comparison uses formatted strings, so seconds and smaller units are ignored. For
                // example, 10:30:59 matches 10:30.
                if (QtiBuilder.QtiElement.CorrectValue != null && this.QtiBuilder.QtiElement.CorrectValue != DateTime.MinValue)
                {
                    switch (this.QtiBuilder.QtiElement.Format)
                    {
                        case DateTimeFormat.Date:
                            isCorrect = (responseDateTime.Date.ToShortDateString() == this.QtiBuilder.QtiElement.CorrectValue.Value.Date.ToShortDateString());
                            break;
                        case DateTimeFormat.Time:
                            isCorrect = (responseDateTime.TimeOfDay.ToString("hh\\:mm") == this.QtiBuilder.QtiElement.CorrectValue.Value.TimeOfDay.ToString("hh\\:mm"));
                            break;
                        case DateTimeFormat.DateTime:
                            isCorrect = (responseDateTime.ToString("dd/MM/yyyy HH:mm") == this.QtiBuilder.QtiElement.CorrectValue.Value.ToString("dd/MM/yyyy HH:mm"));
                            break;
                    }
                }
            }
            // DateFormat add the response display  
            responseContainer.Attributes.Add("class", isCorrect ? "textEntry correct response dateTimeResponse textDisplay" : "textentry response dateTimeResponse textDisplay");
            // As with feedback text, the display is HTML-encoded only when the renderer is a
            // control whose page has an application.
            var renderer = this.Renderer as System.Web.UI.Control;
            responseContainer.Controls.Add(
                renderer != null && renderer.Page.Application != null
                    ? new Literal() { Text = renderer.Page.Server.HtmlEncode(responseDisplay), EnableViewState = false }
                    : new Literal() { Text = responseDisplay, EnableViewState = false }
            );
        }

		/// <summary>
		/// Code to add classes and scripts to the given control
		/// </summary>
		/// <param name="selectControl"></param>
		private void AddScripts(Control selectControl)
		{
		}

		#endregion
	}
}
