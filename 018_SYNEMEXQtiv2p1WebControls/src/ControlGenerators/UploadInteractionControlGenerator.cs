/*
 * Renders an upload interaction as a container holding the prompt, a display of any previously
 * uploaded file and, outside the result modes, a FileUpload with an Upload button and a size
 * validator. The stored response is one encoded string from which InteractionResultFinder extracts
 * a file name, content type, raw bytes and base64 text. To show the file, the code either builds a
 * link from a configured result URL format or writes the bytes to a temporary download directory
 * and links to a download handler. JPEG, GIF and PNG files are shown as images, and other files as
 * links. ServerFileValidation compares the posted file's size in megabytes with the renderer's
 * limit, which defaults to 3.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Configuration;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.ResultFinder;
using SYNEMEX.Qtiv2p1.WebControls.Builder;
using SYNEMEX.Qtiv2p1.WebControls.ControlGenerators.Base;
using SYNEMEX.Qtiv2p1.WebControls.Base;
using SYNEMEX.WebControls.Domain;

namespace SYNEMEX.Qtiv2p1.WebControls.ControlGenerators
{
	/// <summary>
	/// Generator for UploadInteraction.
	/// </summary>
	public class UploadInteractionControlGenerator : QtiWebControlGenerator<UploadInteraction>
	{
		public UploadInteractionControlGenerator(UploadInteractionBuilder qtiElement, IQtiRendererControl renderer)
			: base(qtiElement, renderer)
		{
		}

		/// <summary>
		/// Page-driven entry point: the item identifier and the responses are both derived, and the
		/// prompt and label are shown.
		/// </summary>
		protected override void AddCtrlsToParent(Control parent)
		{
			AddCtrlsToParent(parent, null, null,false);
		} 

		/// <summary>
		/// Callers may pass an item identifier and response values; null means each is derived.
		/// justOutputResponse suppresses the prompt and the "Your response:" label.
		/// </summary>
		public void AddCtrlsToParent(Control parent, string itemIdentifier, List<string> responseValues, bool justOutputResponse)
		{
			AssessmentItem currentItem;
			if (itemIdentifier != null)
			{
				currentItem = GetCurrentAssessmentItem(itemIdentifier);
			}
			else
			{
				string currentItemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
				currentItem = GetCurrentAssessmentItem(currentItemIdentifier);
			}


			var renderTest = Renderer as RenderAssessmentTest;
			// Prompt translation needs the section to report translations and a
			// RenderAssessmentTest with a translation delegate; it runs before the prompt children
			// are rendered.
			if (currentItem.ParentAssessmentItemRef?.Section?.TranslationsAvailable == true)
			{
				if (renderTest != null && renderTest.GetTranslatedTextMethod != null)
				{
					TranslatePrompt(currentItem, null);
				}	
			}

			var pElement = new AssessmentElementContainerControl("div", QtiBuilder.QtiElement);
			pElement.ID = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier + "_p";
			AddClassTo(pElement, "interaction");
			parent.Controls.Add(pElement);
			// Add the prompt and text
			if (QtiBuilder.QtiElement.Prompt != null && !justOutputResponse)
			{
				foreach (var bodyElement in QtiBuilder.QtiElement.Prompt.Children)
				{
					var bodyElementBuilder = new BodyElementBuilder(
						QtiBuilder, bodyElement, Renderer, QtiBuilder.QtiElement.ContentPackage);
					bodyElementBuilder.ControlGenerator.AddControlsToParent(pElement);
				}
			}
			// A null or whitespace identifier is replaced by the one resolved from parent, so the
			// response lookup below always receives an identifier.
			if (string.IsNullOrWhiteSpace(itemIdentifier))
			{
				itemIdentifier = QtiRendererControlBase.GetCurrentAssessmentItemIdentifierFromControl(parent);
			}
			AddInteractionTextToParent(pElement, itemIdentifier, responseValues, justOutputResponse);

			var nbsp = new HtmlGenericControl("p") { EnableViewState = false };
			nbsp.InnerHtml = "&nbsp;";
			nbsp.Attributes.Add("class", "nbsp");
			// Here the spacer paragraph goes inside the container, after the response and upload
			// controls.
			pElement.Controls.Add(nbsp);
		}

		void AddInteractionTextToParent(Control parent, string itemIdentifier, List<string> responseValues, bool justOutputResponse)
		{
			// Stored responses are fetched only when the caller passed none; a caller's empty list
			// is kept and produces "No file was found.".
			if (responseValues == null && itemIdentifier != null)
			{
				responseValues = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(
					AssessmentResult, itemIdentifier, QtiBuilder.QtiElement.ResponseIdentifier);
			}

			// For example, container "q1_RESPONSE_p" and response "RESPONSE" give the FileUpload
			// ID "q1_RESPONSE_p_RESPONSE"; the button ID prefixes "cmdUpload" to it.
			string controlId = parent.ID + "_" + QtiBuilder.QtiElement.ResponseIdentifier;

			var renderTest = Renderer as RenderAssessmentTest;
			if (RenderingMode == RenderingMode.MultipleResult && renderTest != null && renderTest.GetResultTableMethod != null &&
			    renderTest.ResultIdsForMultipleResultTable != null && renderTest.ResultIdsForMultipleResultTable.Count > 0)
			{
				AddSummaryResponseControls(parent, itemIdentifier, renderTest,true);
			}
			else if (RenderingMode == RenderingMode.Result
			         || RenderingMode == RenderingMode.Extend || RenderingMode == RenderingMode.Default
			         || RenderingMode == RenderingMode.ResultEditScore || RenderingMode == RenderingMode.FilteredEditScore || RenderingMode == RenderingMode.MultipleResult)
			{
				// The response display also appears in Default and Extend modes, so a candidate
				// who is answering sees the previous upload above the upload field.
				var responseDiv = new HtmlGenericControl("div");
				AddClassTo(responseDiv, "response responseOuter");
				parent.Controls.Add(responseDiv);

				if (!justOutputResponse)
				{
					responseDiv.Controls.Add(new HtmlGenericControl("label") { InnerText = "Your response:", EnableViewState = false});
					responseDiv.Controls.Add(new LiteralControl("<br />") { EnableViewState = false});
				}
				var innerDiv = new HtmlGenericControl("div");
				AddClassTo(innerDiv, "textEntry uploadResponse response");
				responseDiv.Controls.Add(innerDiv);

				// ok stays true only when a file name was extracted and the decoded bytes are
				// non-empty; each failure writes a message instead of file controls.
				bool ok = true;
				string base64Content = "";
				string fileName = "";
				string contentType = "";
				byte[] binaryBytes = null;

				if (responseValues == null || responseValues.Count == 0)
				{
					innerDiv.Controls.Add(new Literal { Text = "No file was found. ", EnableViewState = false});
					ok = false;
				}
				else
				{
					// Extract file name from value...
					fileName = InteractionResultFinder.SafeFilenameFromBase64Result(responseValues[0]);
					// A blank file name counts as no file, and the rest of the value is not
					// decoded.
					if (!string.IsNullOrWhiteSpace(fileName))
					{
						contentType = InteractionResultFinder.ContenttypeFromBase64Result(responseValues[0]);
						binaryBytes = InteractionResultFinder.FileBytesFromBase64Result(responseValues[0]);
						base64Content = InteractionResultFinder.Base64StringFromBase64Result(responseValues[0]);

						if (binaryBytes == null || binaryBytes.Length == 0)
						{
							innerDiv.Controls.Add(new Literal { Text = "The system cannot find the attached file. ", EnableViewState = false});
							ok = false;
						}
					}
					else
					{
						innerDiv.Controls.Add(new Literal { Text = "No file was found. ", EnableViewState = false});
						ok = false;
					}
				}

				if (ok)
				{
					// The inline iframe is added when an inline URL format is set, in addition to
					// the standard link or image.
					if (!string.IsNullOrEmpty(Renderer.InlineResultResourceUrlFormat))
					{
						AddInlineResource(parent, itemIdentifier, innerDiv);
					}
					AddStandardFileControls(parent, itemIdentifier, innerDiv, base64Content, fileName, contentType, binaryBytes);

					// Content types that get the alternate download link; other types get only the
					// standard controls.
					var temporyNavigateAlowed = new List<string>
						{
						"application/vnd.openxmlformats-officedocument.wordprocessingml.document", 
						"application/vnd.ms-excel",															
						"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
						"application/vnd.ms-powerpoint",
						"application/vnd.openxmlformats-officedocument.presentationml.presentation",
						
						"application/pdf",
						"application/msword",
						"application/vnd.ms-excel.addin.macroEnabled.12",
						};


					// This path writes its own copy of the bytes and links to the alternate
					// handler with the file name, content type, item identifier and interaction
					// identifier.
					if (!string.IsNullOrEmpty(Renderer.AlternateDownloadHandlerUrl))
					{
						if (temporyNavigateAlowed.Contains(contentType) || temporyNavigateAlowed.Count == 0)
						{

							string temporaryDirectory = ConfigurationManager.AppSettings.GetString("TemporaryDownloadDirectory", "");
							// The filename-safe user name is prefixed to the file name, which
							// keeps different users' files apart in the shared directory.
							string safeUser = InteractionResultFinder.SafeForFilename(HttpContext.Current.Profile.UserName);
							string filePath = Path.Combine(temporaryDirectory, safeUser + fileName);

							string preservefile = fileName;

							if (!temporaryDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
							{
								temporaryDirectory = temporaryDirectory + Path.DirectorySeparatorChar.ToString();
							}

							// ensure path is short enough
							if (filePath.Length >= 260)
							{
								// A path of 260 characters or more is replaced by a GUID plus the
								// original extension, keeping the user prefix.
								var guid = Guid.NewGuid(); 
								preservefile = guid.ToString() + Path.GetExtension(fileName);
								filePath = Path.Combine(temporaryDirectory, safeUser + preservefile);
							}

							// ensure prevent duplicate filename
							if (File.Exists(filePath))
							{									
								// When the name is taken, a GUID is appended to the base name, so
								// "report.pdf" becomes "report<guid>.pdf"; if that path is too
								// long, the GUID alone plus the extension is used.
								var guid = Guid.NewGuid();
								var uniqueFileName = guid.ToString();
								filePath = Path.Combine(temporaryDirectory, safeUser + Path.GetFileNameWithoutExtension(fileName) + uniqueFileName + Path.GetExtension(fileName));
								// The link's path parameter carries preservefile, not filePath, so
								// the URL holds the name without the directory or user prefix.
								preservefile = Path.GetFileNameWithoutExtension(fileName) + uniqueFileName + Path.GetExtension(fileName);

								// ensure path is short enough
								if (filePath.Length >= 260)
								{
									guid = Guid.NewGuid();
									preservefile = guid.ToString() + Path.GetExtension(fileName);
									filePath = Path.Combine(temporaryDirectory, safeUser + preservefile);
								}
							}

							

							// File.Create overwrites any file already at filePath.
							var bufferFile = File.Create(filePath);
							bufferFile.Write(binaryBytes, 0, binaryBytes.Length);
							bufferFile.Close();


							// The query separator is "&" when the handler URL already contains
							// "?", and "?" otherwise.
							innerDiv.Controls.Add(new HyperLink
							{
								NavigateUrl = 
								string.Format("{0}{1}path={2}&type={3}&itemId={4}&interactionId={5}",
								Renderer.AlternateDownloadHandlerUrl, Renderer.AlternateDownloadHandlerUrl.Contains("?") ? "&" : "?",
								HttpUtility.UrlEncode(preservefile),
								HttpUtility.UrlEncode(contentType),
								itemIdentifier,
								QtiBuilder.QtiElement.ResponseIdentifier),
								Text = "view and review attached file",
								Target = "_blank",
								CssClass = "qtidownload btn floatright"
							});
						}
					}
				}
			}

			// Upload controls appear in every mode except the four result modes.
			if (RenderingMode != RenderingMode.Result &&
			    RenderingMode != RenderingMode.ResultEditScore && RenderingMode != RenderingMode.FilteredEditScore &&
			    RenderingMode != RenderingMode.MultipleResult)
			{
				var fileUploadDiv = new HtmlGenericControl("p");
				AddClassTo(fileUploadDiv, "fileUpload");
				parent.Controls.Add(fileUploadDiv);

				AssessmentItem item = GetCurrentAssessmentItem(itemIdentifier);
				// Same rule as elsewhere: the class is applied only with a result, a mandatory
				// action and an incomplete result for this interaction.
				var extraClass = AssessmentResult != null && item.QuestionMandatoryAction != null && ! QtiBuilder.QtiElement.IsMyResultComplete(item.Identifier, AssessmentResult) ? "incomplete-mandatory" : "";

				var fileUpload = new FileUpload { ID = controlId, EnableViewState = false};
				AddClassTo(fileUpload, "fileUpload");
				AddClassTo(fileUpload, extraClass);

				fileUploadDiv.Controls.Add(fileUpload);
				QtiControl = fileUpload;
				fileUpload.ToolTip = "Upload File";

				// Posts back with command AssessmentItemSubmit and the item identifier as its
				// argument; AddQtiRendererAnswerButtonClickedHandler below attaches the renderer's
				// answer handling.
				var uploadButton = new LinkButton { Text = "Upload", 
					CommandName = "AssessmentItemSubmit", 
					CommandArgument = itemIdentifier, 
					ID="cmdUpload" + controlId};
				AddClassTo(uploadButton, "btn btn-current btn-small qti-send");

				fileUploadDiv.Controls.Add(uploadButton);
				
				AddQtiRendererAnswerButtonClickedHandler(uploadButton);
				// Registering a full postback matters inside an UpdatePanel, because asynchronous
				// postbacks do not send file inputs.
				var s = ScriptManager.GetCurrent(parent.Page); 
				if (s!=null)										
					s.RegisterPostBackControl(uploadButton);

				// The limit in megabytes is the test renderer's FileUploadLimit, or 3 for any
				// other renderer.
				var fileMaxSize = Renderer is RenderAssessmentTest ? ((RenderAssessmentTest)Renderer).FileUploadLimit.Value : 3;

				// The validation group is the renderer's ClientID. A RenderAssessmentTest also
				// keeps the validator in its Validators list.
				var fileSizeLimitValidator = new CustomValidator()
				{ 
					ControlToValidate = fileUpload.ID,
					ErrorMessage = string.Format(" Please upload a file of {0}mb or less. Files larger than this limit will not be saved.", fileMaxSize),
					Text = string.Format(" Please upload a file of {0}mb or less. Files larger than this limit will not be saved.", fileMaxSize),
					ID = "regexFileLimit_" + QtiBuilder.QtiElement.ResponseIdentifier,
					ValidationGroup = ((CompositeControl)Renderer).ClientID,
					CssClass = QtiRendererControlBase.ValidatorCssClass
				};

				fileSizeLimitValidator.ServerValidate += ServerFileValidation;

				fileUploadDiv.Controls.Add(fileSizeLimitValidator);

				if (Renderer is RenderAssessmentTest)
				{
					((RenderAssessmentTest) Renderer).Validators.Add(fileSizeLimitValidator);
				}
			}
		}

		/// <summary>
		/// Finds the FileUpload through the validator's parent by ControlToValidate and converts
		/// its posted byte count to megabytes. For example, 3,670,016 bytes is 3.5 MB and fails a 3
		/// MB limit, while exactly 3,145,728 bytes passes.
		/// </summary>
		private void ServerFileValidation(object source, ServerValidateEventArgs args)
		{
			var fileMaxSize = Renderer is RenderAssessmentTest ? ((RenderAssessmentTest)Renderer).FileUploadLimit.Value : 3;
			var contentLength = ((FileUpload) ((CustomValidator) source).Parent.FindControl(((CustomValidator) source).ControlToValidate)).PostedFile.ContentLength;

			args.IsValid = false;

			// Content length is bytes
		    if (contentLength / (1024.0 * 1024.0) > fileMaxSize)
		    {
				args.IsValid = false;
			    return;
		    }

			args.IsValid = true;
		}

		private void AddStandardFileControls(Control parent, string identifierFromControl, HtmlGenericControl innerDiv, string base64Content, string fileName, string contentType, byte[] binaryData)
		{
			string resourceUrl = "";
			// With a result URL format set, the format receives the request's authenticationToken,
			// the result key, the item identifier and the response identifier as {0} to {3}, and
			// no file is written; this casts Renderer to RenderAssessmentTest.
			if (!string.IsNullOrEmpty(Renderer.ResultResourceUrlFormat))
			{		
				resourceUrl = string.Format(
					Renderer.ResultResourceUrlFormat,
						parent.Page.Request["authenticationToken"],
						((RenderAssessmentTest) Renderer).ResultKey, 
						identifierFromControl,
						QtiBuilder.QtiElement.ResponseIdentifier);
			}
			else
			{
				// need to create download stream
				string temporaryDirectory = GetTemporaryDirectory();
				// Otherwise the bytes go to the temporary directory under the user-prefixed name,
				// with the GUID rename on collision; the GUID-only fallback for long paths applies
				// only after a collision.
				string safeUser = InteractionResultFinder.SafeForFilename(HttpContext.Current.Profile.UserName);
				string filePath = Path.Combine(temporaryDirectory, safeUser + fileName);
				string preservefile = fileName;
				// ensure prevent duplicate filename
				if (File.Exists(filePath))
				{
					var uniqueFileName = Guid.NewGuid().ToString();
					preservefile = Path.GetFileNameWithoutExtension(fileName) + uniqueFileName + Path.GetExtension(fileName);
					filePath = Path.Combine(temporaryDirectory, safeUser + preservefile);
					// ensure path is short enough
					if (filePath.Length >= 260)
					{						
						preservefile = uniqueFileName + Path.GetExtension(fileName);
						filePath = Path.Combine(temporaryDirectory, safeUser + preservefile);
					}
				}

				// write the temporary file
				var fstream = File.Create(filePath);
				fstream.Write(binaryData, 0, binaryData.Length);
				fstream.Close();
				
				// create link
				resourceUrl = string.IsNullOrEmpty(Renderer.DefaultDownloadHandlerUrl) ? "download.ashx" : Renderer.DefaultDownloadHandlerUrl;
				// The handler defaults to download.ashx; for example, "a b.pdf" of type
				// application/pdf gives "download.ashx?path=a+b.pdf&type=application%2fpdf".
				resourceUrl += "?path=" + HttpUtility.UrlEncode(preservefile) + "&" + "type=" + HttpUtility.UrlEncode(contentType);
			}

			// JPEG, GIF and PNG become images, and every other type, including other image types,
			// gets a link; Contains also matches types that carry parameters.
			if (contentType.Contains("image/jpeg") || contentType.Contains("image/gif") ||
			    contentType.Contains("image/png"))
			{
				AddImageElement(innerDiv, base64Content, fileName, contentType, resourceUrl);
			}
			else
			{
				AddLinkElement(innerDiv, fileName, resourceUrl);
			}
		}

		private static void AddLinkElement(HtmlGenericControl innerDiv, string fileName, string navigateUrl)
		{
			innerDiv.Controls.Add(new Literal { Text = "A file has been attached. ", EnableViewState = false });
			// The file name is HTML-encoded in the link text.
			innerDiv.Controls.Add(new HyperLink { NavigateUrl = navigateUrl, Text = "Click to download/view " + HttpUtility.HtmlEncode(fileName), CssClass = "qtidownload", Target = "_blank"});
			AddClassTo(innerDiv, "fileUploadResponseLink");
		}

		private void AddImageElement(HtmlGenericControl innerDiv, string base64Content, string fileName, string contentType, string navigateUrl)
		{
			// A data URI embeds the base64 content in the page rather than requesting the resource
			// URL; the download link under the image uses the URL in both cases.
			if (Renderer.EmbedImagesAsDataUri)
			{
				innerDiv.Controls.Add(new System.Web.UI.WebControls.Image{ AlternateText = fileName, ImageUrl = "data:" + contentType + ";base64," + base64Content  });
			}
			else
			{
				innerDiv.Controls.Add(new System.Web.UI.WebControls.Image { AlternateText = fileName, ImageUrl = navigateUrl });
			}
			var pWrapper = new HtmlGenericControl("p");
			var imageLink = new HyperLink { NavigateUrl = navigateUrl, Text = "Click to download/view " + HttpUtility.HtmlEncode(fileName), CssClass = "qtidownload", Target = "_blank" };
			pWrapper.Controls.Add(imageLink);
			innerDiv.Controls.Add(pWrapper);
			AddClassTo(innerDiv, "fileUploadResponseImage");
		}

		/// <summary>
		/// Appends a trailing separator when it is missing, so "C:\temp" becomes "C:\temp\".
		/// </summary>
		private static string GetTemporaryDirectory()
		{
			string temporaryDirectory = ConfigurationManager.AppSettings.GetString("TemporaryDownloadDirectory", "");
			if (!temporaryDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				temporaryDirectory = temporaryDirectory + Path.DirectorySeparatorChar.ToString();
			}
			return temporaryDirectory;
		}

		/// <summary>
		/// The iframe source uses the inline URL format with the same four arguments as the result
		/// URL format, and casts Renderer to RenderAssessmentTest to read ResultKey.
		/// </summary>
		private void AddInlineResource(Control parent, string identifierFromControl, HtmlGenericControl innerDiv)
		{
			innerDiv.Controls.Add(new Literal { Text = "A file has been attached. ", EnableViewState = false });
			// Include iframe!!!
			var iframe = new HtmlIframe();
			iframe.Src = string.Format(
				Renderer.InlineResultResourceUrlFormat,
				parent.Page.Request["authenticationToken"],
				((RenderAssessmentTest)Renderer).ResultKey,
				identifierFromControl,
				QtiBuilder.QtiElement.ResponseIdentifier);
			AddClassTo(iframe, "embedded");
			innerDiv.Controls.Add(iframe);
		}
	}

}
