/*
 * Shows a confirmation page for marking one stored learning structure as ready. It loads the
 * structure whose id is kept in view state, then renders its name, description, optional price and
 * thumbnail, followed by Ready and Cancel buttons. CreateChildControls builds all of this. The
 * click handlers can only fire if those buttons are rebuilt on postback, and that works because
 * the id survives in view state. Ready sets the flag, saves and redirects, while Cancel only
 * redirects.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;


namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
	[ToolboxData("<{0}:AdminReady runat=\"server\" />"), DefaultProperty("Text")]
	public class AdminReady : GenericTextControl
	{
		#region Fields (4) ============================================================
		/// <summary>
		/// Cache for the structure loaded by CurrentStructure. It is filled at most once for each
		/// control instance.
		/// </summary>
		private Structure _currentStructure;
		private string _ReadyText;
		private string _CancelText;
		private string _CancelLink;
		private bool _ShowPrice;
		#endregion
		
		#region Properties (4) ========================================================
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
		[Editor(typeof(UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[UrlProperty("*.aspx")]
		public string CancelLink
		{
			get { return _CancelLink; }
			set { _CancelLink = value; }
		}
		#endregion
		#region ShowPrice
		/// <summary>
		/// Gets or sets whether the price of the e-Learning should be displayed.
		/// </summary>
		[Category("Appearance")]
		[Bindable(true)]
		[Localizable(false)]
		public bool ShowPrice
		{
			get { return _ShowPrice; }
			set { _ShowPrice = value; }
		}
		#endregion
		#region StructureId
		/// <summary>
		/// Kept in view state rather than in a field, so the id set on the first request is still
		/// known when a button posts back.
		/// </summary>
		[Category("Appearance")]
		[Bindable(true)]
		[Localizable(false)]
		public Guid? StructureId
		{
			get
			{
				// A missing entry yields null, so nothing is loaded and no structure controls are
				// built.
				if (ViewState["StructureId"] == null)
					return null;
				else
					return (Guid)ViewState["StructureId"];
			}
			set { ViewState["StructureId"] = value; }
		}
		#endregion
		#region CurrentStructure
		/// <summary>
		/// Loads the structure lazily on first access and reuses it after that. If StructureId has
		/// no value, null is returned and the lookup is tried again on the next access.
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
		/// Initialises a new instance of <see cref="AdminReady" /> class.
		/// </summary>
		public AdminReady()
		{
			// These defaults apply unless the page markup or code sets other values.
			this.Text = "Are you sure the following e-Learning is ready to be displayed for puchase?";
			this.ReadyText = "Ready";
			this.CancelText = "Cancel";
			this.CancelLink = "default.aspx";
		}
		#endregion
		
		#region Methods (5) ===========================================================
		#region CreateChildControls
		protected override void CreateChildControls()
		{
			// Clearing first stops the controls from being added twice if this method runs again.
			Controls.Clear();
			
			// Text is assigned as InnerHtml, so any markup in it is rendered as markup, not shown
			// as text.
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
				// Old entries are removed only on the first GET of the page, not on the postback
				// from a button, and only when the structure has an id.
				if (Page.IsPostBack == false && CurrentStructure.Id.HasValue)
					CurrentStructure.RemoveOldEntries();
				
				// The name goes in through InnerText, so it is HTML-encoded. The description below
				// uses InnerHtml and is emitted as given.
				HtmlGenericControl structureName = new HtmlGenericControl("h4")
				{
					InnerText = CurrentStructure.Name,
				};
				HtmlGenericControl learningName = new HtmlGenericControl("div")
				{
				};
				learningName.Attributes.Add("class", "learningName");
				learningName.Controls.Add(structureName);
				Controls.Add(learningName);
				
				HtmlGenericControl description = new HtmlGenericControl("p")
				{
					InnerHtml = CurrentStructure.Description,
				};
				HtmlGenericControl learningDescription = new HtmlGenericControl("div")
				{
				};
				learningDescription.Attributes.Add("class", "learningDescription");
				learningDescription.Controls.Add(description);
				
				if (ShowPrice)
				{
					// The "c" format uses the current culture's currency. For example, a cost of
					// 25 renders as "$25.00" under en-US.
					HtmlGenericControl cost = new HtmlGenericControl("strong")
					{
						InnerText = string.Format("{0:c}", CurrentStructure.Cost),
					};
					HtmlGenericControl wrapper = new HtmlGenericControl("p")
					{
					};
					wrapper.Controls.Add(cost);
					learningDescription.Controls.Add(wrapper);
				}
				
				Controls.Add(learningDescription);
				
				// A Literal writes ThumbnailTag out unchanged, so the tag must already be valid
				// markup.
				Literal thumbnail = new Literal()
				{
					Text = CurrentStructure.ThumbnailTag,
				};
				HtmlGenericControl learningThumbnail = new HtmlGenericControl("div")
				{
				};
				learningThumbnail.Attributes.Add("class", "learningThumbnail");
				learningThumbnail.Controls.Add(thumbnail);
				Controls.Add(learningThumbnail);
				
				// The buttons are only created when a structure was found. With no structure, no
				// handler can be triggered.
				HtmlGenericControl paragraph = this.Controls.CreateButtonParagraph();
				paragraph.Controls.AddButton(ReadyText, btnReady_Click);
				paragraph.Controls.AddButton(CancelText, btnCancel_Click);
			}
		}
		#endregion

		#region btnCancel_Click
		protected void btnCancel_Click(object sender, EventArgs e)
		{
			HttpContext.Current.Response.Redirect(CancelLink);
		}
		#endregion
		#region btnReady_Click
		/// <summary>
		/// Marks the structure ready and saves it. The redirect goes to CancelLink, the same target
		/// that the Cancel button uses.
		/// </summary>
		protected void btnReady_Click(object sender, EventArgs e)
		{
			if (CurrentStructure != null)
			{
				CurrentStructure.Ready = true;
				CurrentStructure.Save();
				HttpContext.Current.Response.Redirect(CancelLink);
			}
		}
		#endregion
		#region Render
		/// <summary>
		/// Calls RenderContents directly, so any begin and end tag that the base Render would write
		/// around the children is left out.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			RenderContents(writer);
		}
		#endregion
		#endregion
	}
}
