/*
 * Builds the web controls for a signature interaction. The interaction combines a typed text entry
 * (SecondaryResponseIdentifier), a stored file or image (ResponseIdentifier), and an optional date
 * part that is rendered by a nested date-time generator. AddCtrlsToParent creates an "interaction"
 * container with the prompt and hands over to AddInteractionTextToParent, which picks a summary
 * table, a read-only result, or entry controls from RenderingMode. In result views AddFileResponse
 * decodes the stored file value and checks it. It then passes the pieces to
 * AddStandardFileControls, which builds or writes a download target. Last, AddImageElement shows
 * the file as an image with a download link.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using SYNEMEX.Qtiv2p1.ResultFinder;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using Control = System.Web.UI.Control;
using DateTimeInteractionBuilder = SYNEMEX.Qtiv2p1.WebControls.Builder.DateTimeInteractionBuilder;
using Literal = System.Web.UI.WebControls.Literal;
using TextBox = SYNEMEX.Web.UI.WebControls.TextBox;
using WebControl = System.Web.UI.WebControls.WebControl;

using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using SYNEMEX.WebControls.Domain;


namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
    public class SignatureInteractionControlGenerator : QtiWebControlGenerator<Interactions.SignatureInteraction>
    {
        public SignatureInteractionControlGenerator(SignatureInteractionBuilder qtiElement, IQtiRendererControl renderer)
            : base(qtiElement, renderer)
        {
        }

        /// <summary>
        /// Adds the container with the prompt and answer controls to parent, then adds a spacer
        /// paragraph after the container.
        /// </summary>
        protected override void AddCtrlsToParent(Control parent)
        {
            string assessmentItemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
            Qtiv2p1.AssessmentItem assessmentItem = GetCurrentAssessmentItem(assessmentItemIdentifier);
            RenderAssessmentTest renderAssessmentTest = Renderer as RenderAssessmentTest;
            // Prompt translation runs only when the section has translations and the renderer
            // supplies a translation method.
            if (assessmentItem.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true && renderAssessmentTest != null && renderAssessmentTest.GetTranslatedTextMethod != null)
            {
                TranslatePrompt(assessmentItem, null);
            }
            // The container ID joins the parent ID, the response identifier and "_p". For parent
            // "item1" and response "SIG" it is "item1_SIG_p". The text box created later takes the
            // container ID as its prefix.
            AssessmentElementContainerControl plg = new AssessmentElementContainerControl("div", QtiBuilder.QtiElement) { ID = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier + "_p" };
            plg.Attributes.Add("class", "interaction");
            parent.Controls.Add(plg);
            if (QtiBuilder.QtiElement.Prompt != null)
            {
                // Each prompt child is rendered through its own BodyElementBuilder into the
                // container, in order.
                foreach (Abstract.BodyElement bodelem in QtiBuilder.QtiElement.Prompt.Children)
                {
                    var bodyElementBuilder = new BodyElementBuilder(QtiBuilder, bodelem, Renderer, QtiBuilder.QtiElement.ContentPackage);
                    bodyElementBuilder.ControlGenerator.AddControlsToParent(plg);
                }
            }
            AddInteractionTextToParent(plg);
            // The spacer goes to the outer parent after the container and does not use view state.
            HtmlGenericControl divEnd = new HtmlGenericControl("p");
            divEnd.EnableViewState = false;
            divEnd.InnerHtml = "&nbsp;";
            divEnd.Attributes.Add("class", "nbsp");
            parent.Controls.Add(divEnd);
        }

        /// <summary>
        /// Reads stored values for three identifiers: the typed text, the file, and the date part.
        /// The date part is read only when it exists, so webResponseValues stays empty otherwise.
        /// Which controls appear depends on RenderingMode.
        /// </summary>
        private void AddInteractionTextToParent(Control parent)
        {
            //This is going to end up with him pulling out the tags attached to the response identifier and populating just the webControl with the answer
            string assessmentItemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
            List<string> SecondaryResponseIdentifier = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(AssessmentResult, assessmentItemIdentifier, QtiBuilder.QtiElement.SecondaryResponseIdentifier);
            List<string> appResponseValues = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(AssessmentResult, assessmentItemIdentifier, QtiBuilder.QtiElement.ResponseIdentifier);
            List<string> webResponseValues = new List<string>();
            if (QtiBuilder.QtiElement.DateTimePart != null)
            {
                webResponseValues = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(AssessmentResult, assessmentItemIdentifier, QtiBuilder.QtiElement.DateTimePart.ResponseIdentifier);
            }
            RenderAssessmentTest renderAssessmentTest = Renderer as RenderAssessmentTest;
            // MultipleResult goes to the summary table only when the test renderer supplies a
            // table method and result IDs. Otherwise it falls through to the single-result view.
            if (RenderingMode == RenderingMode.MultipleResult && renderAssessmentTest != null && renderAssessmentTest.GetResultTableMethod != null && renderAssessmentTest.ResultIdsForMultipleResultTable != null && renderAssessmentTest.ResultIdsForMultipleResultTable.Count > 0)
            {
                AddSummaryResponseControls(parent, assessmentItemIdentifier, renderAssessmentTest, true);
            }
            else if ((RenderingMode == RenderingMode.Result ||
                      RenderingMode == RenderingMode.ResultEditScore ||
                      RenderingMode == RenderingMode.FilteredEditScore ||
                      RenderingMode == RenderingMode.MultipleResult))
            {
                if (SecondaryResponseIdentifier.Count > 0)
                {
                    // The typed text is shown when its first value is not blank, or when no file
                    // was stored. A blank text therefore still gets an empty response block if
                    // there is no file.
                    if (!String.IsNullOrWhiteSpace(SecondaryResponseIdentifier[0]) || appResponseValues.Count == 0)
                    {
                        AddTextResponse(parent, SecondaryResponseIdentifier);
                    }
                }
                if (appResponseValues.Count > 0)
                {
                    AddFileResponse(parent, assessmentItemIdentifier, appResponseValues);
                }
                if (webResponseValues.Count > 0)
                {
                    // In result views the date part is rendered with an empty CSS class, so it
                    // never carries the mandatory marker.
                    AddDateControls(parent, "");
                }
            }
            else
            {
                //  Get the bit of code that finds the css style for the text box surrounding element.
                Qtiv2p1.AssessmentItem currentItem = GetCurrentAssessmentItem(assessmentItemIdentifier);
                // The class is "incomplete-mandatory" only when a result exists, the item has a
                // mandatory action, and this interaction is incomplete. Otherwise it is empty.
                string cssClass = AssessmentResult != null && currentItem.QuestionMandatoryAction != null && !QtiBuilder.QtiElement.IsMyResultComplete(currentItem.Identifier, AssessmentResult) ? "incomplete-mandatory" : "";

                // Entry mode renders a single-line text box, plus the date controls when a date
                // part exists. The box ID uses ResponseIdentifier, but its initial text comes from
                // the secondary identifier's stored value.
                TextBox ctrl = new TextBox { ID = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier };
                QtiWebControlGenerator<Interactions.SignatureInteraction>.AddClassTo(ctrl, cssClass);
                parent.Controls.Add(new LiteralControl("<br />"));
                parent.Controls.Add(ctrl);
                QtiControl = ctrl;
                ctrl.TextMode = TextBoxMode.SingleLine;

                if (SecondaryResponseIdentifier.Count > 0)
                {
                    ctrl.Text = SecondaryResponseIdentifier[0];
                }
                if (QtiBuilder.QtiElement.DateTimePart != null)
                {
                    AddDateControls(parent, cssClass);
                }
            }
        }

        /// <summary>
        /// Runs the date part through its own builder and generator. If that generator produced a
        /// control, the control is cast to QtiDateTimeControl and given cssClass.
        /// </summary>
        private void AddDateControls(Control parent, string cssClass)
        {
            DateTimeInteractionBuilder dateTimeInteractionBuilder = new DateTimeInteractionBuilder(QtiBuilder, QtiBuilder.QtiElement.DateTimePart, Renderer);
            dateTimeInteractionBuilder.ControlGenerator.AddControlsToParent(parent);
            if (dateTimeInteractionBuilder.ControlGenerator.QtiControl != null)
            {
                ((QtiDateTimeControl)dateTimeInteractionBuilder.ControlGenerator.QtiControl).AddClass(cssClass);
            }
        }

        /// <summary>
        /// Shows the first stored file value under a "Your response:" label. When the decoded
        /// filename is blank, "No file was found." appears. When the filename is present but the
        /// decoded bytes are null or empty, a missing-attachment message appears. Only when both
        /// checks pass are the image and link added.
        /// </summary>
        private void AddFileResponse(System.Web.UI.Control parent, string identifierFromControl, List<string> appResponseValues)
        {
            HtmlGenericControl divStart = new HtmlGenericControl("div");
            divStart.Attributes.Add("class", "response responseOuter");
            parent.Controls.Add(divStart);

            divStart.Controls.Add(new HtmlGenericControl("label") { InnerText = "Your response:", EnableViewState = false });
            divStart.Controls.Add(new LiteralControl("<br />") { EnableViewState = false });

            var innerDiv = new HtmlGenericControl("div");
            innerDiv.Attributes.Add("class", "textEntry signatureResponse");
            divStart.Controls.Add(innerDiv);
            bool valuesOk = true;
            var base64string = "";
            var safeFilename = "";
            var safeContentType = "";
            byte[] binaryData = null;
            if (appResponseValues == null || appResponseValues.Count == 0)
            {
                innerDiv.Controls.Add(new Literal { Text = "No file was found. ", EnableViewState = false });
                valuesOk = false;
            }
            else
            {
                // Filename, content type, bytes and base64 text are all decoded from the same
                // first value. The other three are read only when the filename is not blank.
                safeFilename = InteractionResultFinder.SafeFilenameFromBase64Result(appResponseValues[0]);
                if (!String.IsNullOrWhiteSpace(safeFilename))
                {
                    safeContentType = InteractionResultFinder.ContenttypeFromBase64Result(appResponseValues[0]);
                    binaryData = InteractionResultFinder.FileBytesFromBase64Result(appResponseValues[0]);
                    base64string = InteractionResultFinder.Base64StringFromBase64Result(appResponseValues[0]);
                    if (binaryData == null || binaryData.Length == 0)
                    {
                        innerDiv.Controls.Add(new Literal { Text = "The system cannot find the attached file. ", EnableViewState = false });
                        valuesOk = false;
                    }
                }
                else
                {
                    innerDiv.Controls.Add(new Literal { Text = "No file was found. ", EnableViewState = false });
                    valuesOk = false;
                }
            }

            if (valuesOk)
            {
                AddStandardFileControls(parent, identifierFromControl, innerDiv, base64string, safeFilename, safeContentType, binaryData);
            }
        }

        /// <summary>
        /// Shows the first entry of webResponseValues as read-only text under a label. The caller
        /// guarantees at least one entry. The text is HTML-encoded only when the renderer is a
        /// Control whose page has an Application.
        /// </summary>
        void AddTextResponse(Control parent, List<string> webResponseValues)
        {
            HtmlGenericControl divStart = new HtmlGenericControl("div") { EnableViewState = false };
            divStart.Attributes.Add("class", "response responseOuter");
            parent.Controls.Add(divStart);

            divStart.Controls.Add(new HtmlGenericControl("label") { InnerText = "Your response:", EnableViewState = false });
            divStart.Controls.Add(new LiteralControl("<br />") { EnableViewState = false });

            var innerDiv = new HtmlGenericControl("div");
            innerDiv.Attributes.Add("class", "textEntry signatureResponse textDisplay response");
            divStart.Controls.Add(innerDiv);
            innerDiv.Controls.Add(new LiteralControl("<br />") { EnableViewState = false });
            var webcontentPresenter = Renderer as System.Web.UI.Control;
            innerDiv.Controls.Add((webcontentPresenter == null || webcontentPresenter.Page.Application == null) ? new Literal { Text = webResponseValues[0], EnableViewState = false } : new Literal { Text = webcontentPresenter.Page.Server.HtmlEncode(webResponseValues[0]), EnableViewState = false });
        }

        /// <summary>
        /// Chooses the URL for the stored file. If the renderer has a ResultResourceUrlFormat, no
        /// file is written. Otherwise the bytes are written to a temporary file served by a
        /// download handler.
        /// </summary>
        private void AddStandardFileControls(System.Web.UI.Control parent, string identifierFromControl, HtmlGenericControl innerDiv, string base64Content, string fileName, string contentType, byte[] binaryData)
        {
            string navigateUrl = "";
            if (!String.IsNullOrEmpty(Renderer.ResultResourceUrlFormat))
            {
                // Format slots: {0} is the request's authenticationToken, {1} is the test
                // renderer's ResultKey, {2} is the item identifier and {3} is the response
                // identifier. The cast requires the renderer to be a RenderAssessmentTest.
                navigateUrl = String.Format(Renderer.ResultResourceUrlFormat, parent.Page.Request["authenticationToken"], ((RenderAssessmentTest)Renderer).ResultKey, identifierFromControl, QtiBuilder.QtiElement.ResponseIdentifier);
            }
            else
            {
                string temporaryDownloadPath = GetTemporaryDirectory();
                string safeProfileUserName = InteractionResultFinder.SafeForFilename(HttpContext.Current.Profile.UserName);
                // The file on disk is named with the user name prefix plus the filename. The URL
                // built below carries only urlFileName, without that prefix.
                string pathname = System.IO.Path.Combine(temporaryDownloadPath, safeProfileUserName + fileName);
                string urlFileName = fileName;
                // If the name is taken, a GUID is inserted before the extension, so "sig.png"
                // becomes "sig" + GUID + ".png". If that path reaches 260 characters, the name
                // shrinks to the GUID plus the extension.
                if (System.IO.File.Exists(pathname))
                {
                    var uniqueNumber = Guid.NewGuid().ToString();
                    urlFileName = System.IO.Path.GetFileNameWithoutExtension(fileName) + uniqueNumber + System.IO.Path.GetExtension(fileName);
                    pathname = System.IO.Path.Combine(temporaryDownloadPath, safeProfileUserName + urlFileName);
                    if (pathname.Length >= 260)
                    {
                        urlFileName = uniqueNumber + System.IO.Path.GetExtension(fileName);
                        pathname = System.IO.Path.Combine(temporaryDownloadPath, safeProfileUserName + urlFileName);
                    }
                }
                var destinationFile = System.IO.File.Create(pathname);
                destinationFile.Write(binaryData, 0, binaryData.Length);
                destinationFile.Close();
                // Falls back to "download.ashx" when no handler URL is set. The file name and
                // content type are URL-encoded into the path and type query values.
                navigateUrl = String.IsNullOrEmpty(Renderer.DefaultDownloadHandlerUrl) ? "download.ashx" : Renderer.DefaultDownloadHandlerUrl;
                navigateUrl += "?path=" + HttpUtility.UrlEncode(urlFileName) + "&type=" + HttpUtility.UrlEncode(contentType);
            }

            AddImageElement(innerDiv, base64Content, fileName, contentType, navigateUrl);
        }

        /// <summary>
        /// The image source is either a data URI built from the base64 text or the download URL. In
        /// both cases the link points at navigateUrl, which is why the URL or temporary file is
        /// prepared even when images are embedded.
        /// </summary>
        private void AddImageElement(HtmlGenericControl innerDiv, string base64Content, string fileName, string contentType, string navigateUrl)
        {
            // Add the embedded file as a link and, if the control is an image, an image content.

            if (Renderer.EmbedImagesAsDataUri)
            {
                // For content type "image/png" the source becomes "data:image/png;base64,"
                // followed by the base64 text.
                innerDiv.Controls.Add(new Image { AlternateText = fileName, ImageUrl = "data:" + contentType + ";base64," + base64Content });
            }
            else
            {
                innerDiv.Controls.Add(new Image { AlternateText = fileName, ImageUrl = navigateUrl });
            }

            var pLink = new HtmlGenericControl("p");
            // The link opens in a new window and carries the "qtidownload" class.
            var linkElement = new HyperLink { NavigateUrl = navigateUrl, Text = "Click to download/view " + fileName, CssClass = "qtidownload", Target = "_blank" };
            pLink.Controls.Add(linkElement);
            innerDiv.Controls.Add(pLink);
            AddClassTo(innerDiv, "fileUploadResponseImage");
        }

        /// <summary>
        /// Reads TemporaryDownloadDirectory from app settings and appends the platform's directory
        /// separator when it is missing. For example, "C:\tmp" becomes "C:\tmp\" on Windows.
        /// </summary>
        static string GetTemporaryDirectory()
        {
            var temporaryDownloadDirectory = ConfigurationManager.AppSettings.GetString("TemporaryDownloadDirectory","");


            return temporaryDownloadDirectory.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) ? temporaryDownloadDirectory : temporaryDownloadDirectory + System.IO.Path.DirectorySeparatorChar;
        }
    }
}
