/*
 * Shows the result of checking a learning structure's manifest. The manifest is run through an
 * embedded XSL stylesheet, and the resulting HTML is placed into a panel together with embedded
 * scripts and icon CSS. The structure is loaded lazily from an id held in view state. On the first
 * request its verification state is reset and its content folder is created if it is missing. A
 * Ready button, added only for structures not yet ready, starts hidden. Both buttons redirect to a
 * configured link with the structure id added to the query string.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Xsl;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;


namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
	/// <summary>
	/// Defines a server control that can be used to verify a
	/// learning structure and its manifest.
	/// </summary>
	[ToolboxData("<{0}:AdminVerify runat=\"server\">"), DefaultProperty("Text")]
	public class AdminVerify : GenericTextControl
	{
		#region Constants ==============================================================
		/// <summary>
		/// Embedded image resources used as status icons. CreateCss adds a rule only for those that
		/// are present in the assembly.
		/// </summary>
		private const string FailureImageResourceName = "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.failure.png";
		private const string SuccessImageResourceName = "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.success.png";
		private const string UnknownImageResourceName = "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.unknown.png";
		private const string WarningImageResourceName = "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.warning.png";
		#endregion
		
		#region Fields (5) ============================================================
		private Structure _currentStructure;
		private string _CancelText;
		private string _CancelLink;
		private string _ReadyText;
		private string _ReadyLink;
		#endregion
		
		#region Properties (6) ========================================================
		#region StructureId
		[Category("Appearance")]
		[Bindable(true)]
		[Localizable(false)]
		public Guid? StructureId
		{
			// A direct cast. If the entry is absent, the result is a Guid? with no value, so
			// CurrentStructure stays null.
			get { return (Guid?)ViewState["StructureId"]; }
			set { ViewState["StructureId"] = value; }
		}
		#endregion
		#region CancelText
		/// <summary>
		/// Gets or sets the text used for the cancel button.
		/// </summary>
		[Category("Appearance")]
		[Bindable(true)]
		[Localizable(true)]
		public string CancelText
		{
			get { return _CancelText; }
			set { _CancelText = value; }
		}
		#endregion
		#region CancelLink
		/// <summary>
		/// Gets or sets a link to a page that will be accessed by the click of
		/// the Cancel button.
		/// </summary>
		[Category("Appearance")]
		[Bindable(true)]
		[Localizable(false)]
		public string CancelLink
		{
			get { return _CancelLink; }
			set { _CancelLink = value; }
		}
		#endregion
		#region ReadyText
		/// <summary>
		/// Gets or sets the text used for the button used to pulish the item.
		/// </summary>
		[Category("Appearance")]
		[Bindable(true)]
		[Localizable(true)]
		public string ReadyText
		{
			get { return _ReadyText; }
			set { _ReadyText = value; }
		}
		#endregion
		#region ReadyLink
		/// <summary>
		/// Gets or sets a link to a page that will be accessed by the click of
		/// the Ready button.
		/// </summary>
		[Category("Appearance")]
		[Bindable(true)]
		[Localizable(false)]
		public string ReadyLink
		{
			get { return _ReadyLink; }
			set { _ReadyLink = value; }
		}
		#endregion
		#region CurrentStructure
		/// <summary>
		/// Loads the structure once and caches it. If StructureId has no value, null is returned
		/// and the lookup is retried on the next access.
		/// </summary>
		private Structure CurrentStructure
		{
			get
			{
				if (_currentStructure == null)
				{
					if (StructureId.HasValue)
						_currentStructure = Structure.GetById(StructureId.Value);
				}
				return _currentStructure;
			}
		}
		#endregion
		#endregion
		
		#region Constructors (1) ======================================================
		/// <summary>
		/// Initialises a new instance of <see cref="AdminVerify" /> class.
		/// </summary>
		public AdminVerify()
		{
			// Only the button labels get defaults. CancelLink and ReadyLink must be set by the
			// page before they are used in the click handlers.
			ReadyText = "Ready";
			CancelText = "Cancel";
		}
		#endregion
		
		#region Methods (4) ===========================================================
		#region CreateChildControls
		/// <summary>
		/// Creates all of the child controls of the template that will be located on the
		/// page.
		/// </summary>
		protected override void CreateChildControls()
		{
			Controls.Clear();
			
			if (!string.IsNullOrEmpty(this.Text))
			{
				HtmlGenericControl htmlText = new HtmlGenericControl("p")
				{
					InnerHtml = this.Text,
				};
				Controls.Add(htmlText);
			}
			
			if (CurrentStructure != null)
			{
				// Verification is reset only on the initial request. Doing it on a postback would
				// clear the state before a button click is handled.
				if (Page.IsPostBack == false) CurrentStructure.ResetVerification();
				// Structures without a manifest get only the optional text paragraph, with no
				// panel and no buttons.
				if (CurrentStructure.HasManifest)
				{
					ClientScriptManager clientScript = Page.ClientScript;
					
					// Makes sure the structure's physical folder exists before its virtual path is
					// passed to the stylesheet.
					if (!Directory.Exists(CurrentStructure.LocationFull))
						Directory.CreateDirectory(CurrentStructure.LocationFull);
					
					Panel panel = new Panel();
					Controls.Add(panel);
					panel.ID = "pnlVerify";
					
					Assembly assembly = Assembly.GetExecutingAssembly();
					// Each script is registered only if it is embedded in this assembly. If a
					// script is absent, its include is silently left out.
					if (assembly.GetManifestResourceInfo("SYNEMEX.JALNEBEX.VLE.WebControls.Resources.VLEadmin.js") != null)
					{
						clientScript.RegisterClientScriptInclude("SYNEMEX.JALNEBEX.VLE.WebControls.Resources.VLEadmin.js", clientScript.GetWebResourceUrl(GetType(), "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.VLEadmin.js"));
					}
					if (assembly.GetManifestResourceInfo("SYNEMEX.JALNEBEX.VLE.WebControls.Resources.LMS.js") != null)
					{
						clientScript.RegisterClientScriptInclude("SYNEMEX.JALNEBEX.VLE.WebControls.Resources.LMS.js", clientScript.GetWebResourceUrl(GetType(), "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.LMS.js"));
					}
					
					// The stylesheet is read from an embedded resource into an XmlDocument.
					// PreserveWhitespace keeps whitespace nodes, so the stylesheet's whitespace is
					// not lost on loading.
					XslCompiledTransform transform = new XslCompiledTransform();
					if (assembly.GetManifestResourceInfo("SYNEMEX.JALNEBEX.VLE.WebControls.Resources.imsmanifestverify.xsl") != null)
					{
						using (Stream stream = assembly.GetManifestResourceStream("SYNEMEX.JALNEBEX.VLE.WebControls.Resources.imsmanifestverify.xsl"))
						{
							XmlDocument style = new XmlDocument() { PreserveWhitespace = true };
							if (stream != null) style.Load(stream);
							transform.Load(style);
						}
					}
					
					// CSS goes into the page head when the page has a runat=server head. Otherwise
					// it is emitted as a client script block under the key "css".
					if (Page.Header != null)
						Page.Header.Controls.AddLiteralText(CreateCss(assembly, clientScript));
					else
						clientScript.RegisterClientScriptBlock(GetType(), "css", CreateCss(assembly, clientScript), false);
					
					// The stylesheet receives the structure id and a client-resolvable URL for the
					// structure's files. For example, "~/content/x" becomes a path relative to the
					// current page.
					XsltArgumentList xslParams = new XsltArgumentList();
					xslParams.AddParam("structureId", "", CurrentStructure.Id.Value.ToString());
					xslParams.AddParam("filepath", "", ResolveClientUrl(CurrentStructure.LocationVirtual));
					
					using (MemoryStream stream = new MemoryStream())
					{
						// The transform writes into the memory stream, which leaves the position
						// at the end. Resetting it to 0 lets the reader return the whole output
						// rather than an empty string.
						transform.Transform(CurrentStructure.Manifest, xslParams, stream);
						stream.Position = 0;
						stream.Flush();
						StreamReader reader = new StreamReader(stream);
						Literal markup = new Literal();
						panel.Controls.Add(markup);
						markup.Text = reader.ReadToEnd();
					}
					
					HtmlGenericControl paragraph = panel.Controls.CreateButtonParagraph();
					// The Ready button is offered only for structures not yet marked ready. It is
					// rendered with display: none and the ReadyButton class. The Cancel button is
					// always visible.
					if (CurrentStructure.Ready == false)
					{
						Button readyButton = paragraph.Controls.AddButton(ReadyText, ReadyButtonClick);
						readyButton.Attributes.Add("style", "display: none");
						readyButton.CssClass = "ReadyButton";
					}
                    paragraph.Controls.AddButton(CancelText, CancelButtonClick);
				}
			}
		}
		#endregion
		#region CreateCss
		/// <summary>
		/// Builds an inline style block. It starts with a rule that caps nested error lists at
		/// 100px with vertical scrolling, then adds one icon rule for each status image found in
		/// the assembly.
		/// </summary>
		private string CreateCss(System.Reflection.Assembly assembly, ClientScriptManager cs)
		{
			string markup = @"
<style type=""text/css"">
div#failtext.error ol li ul {
	max-height: 100px;
	overflow-y: auto;
}
";
			if (assembly.GetManifestResourceInfo(FailureImageResourceName) != null)
			{
				markup += string.Format(@"
ul.bulletedlist li span.failure {{
	padding: 0 0 0 19px;
	margin: 0 0 0 10px;
	background: url('{0}') left center no-repeat;
	border: none;
}}
", GetEncodedPath(cs, FailureImageResourceName));
			}
			if (assembly.GetManifestResourceInfo(SuccessImageResourceName) != null)
			{
				markup += string.Format(@"
ul.bulletedlist li span.success {{
	padding: 0 0 0 19px;
	margin: 0 0 0 10px;
	background: url('{0}') left center no-repeat;
	border: none;
}}
", GetEncodedPath(cs, SuccessImageResourceName));
			}
			if (assembly.GetManifestResourceInfo(UnknownImageResourceName) != null)
			{
				markup += string.Format(@"
ul.bulletedlist li span.unknown {{
	padding: 0 0 0 19px;
	margin: 0 0 0 10px;
	background: url('{0}') left center no-repeat;
	border: none;
}}
", GetEncodedPath(cs, UnknownImageResourceName));
			}
			if (assembly.GetManifestResourceInfo(WarningImageResourceName) != null)
			{
				markup += string.Format(@"
ul.bulletedlist li span.warning {{
	padding: 0 0 0 19px;
	margin: 0 0 0 10px;
	background: url('{0}') left center no-repeat;
	border: none;
}}
", GetEncodedPath(cs, WarningImageResourceName));
			}
			
			markup += "</style>";
			return markup;
		}
		#endregion
		#region GetEncodedPath
		/// <summary>
		/// The web resource URL is HTML-encoded because it is placed inside a style element in the
		/// page, so an "&amp;" in its query string becomes "&amp;amp;".
		/// </summary>
		private string GetEncodedPath(ClientScriptManager cs, string file)
		{
			return HttpContext.Current.Server.HtmlEncode(cs.GetWebResourceUrl(GetType(), file));
		}
		#endregion
		#region CancelButtonClick
		/// <summary>
		/// Performs actions when the Cancel button is clicked.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> object that contains the event data.</param>
		protected void CancelButtonClick(object sender, EventArgs e)
		{
			// Adds the id with "?" or "&" depending on whether CancelLink already has a query
			// string. For example, "list.aspx?mode=1" becomes "list.aspx?mode=1&id=<guid>". A
			// StructureId without a value gives an empty "id=".
			string url = string.Format("{0}{1}id={2}", CancelLink, CancelLink.Contains("?") ? "&" : "?", StructureId);
			HttpContext.Current.Response.Redirect(url);
		}
		#endregion
		#region ReadyButtonClick
		/// <summary>
		/// Performs actions when the Ready button is clicked.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> object that contains the event data.</param>
		protected void ReadyButtonClick(object sender, EventArgs e)
		{
			// Builds the URL from ReadyLink in the same way as the Cancel handler builds it from
			// CancelLink.
			string url = string.Format("{0}{1}id={2}", ReadyLink, ReadyLink.Contains("?") ? "&" : "?", StructureId);
			HttpContext.Current.Response.Redirect(url);
		}
		#endregion
		#region Render
		/// <summary>
		/// Calls RenderContents only, so any begin and end tag the base Render would add around the
		/// children is left out.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			RenderContents(writer);
		}
		#endregion		
		#endregion
	}
}
