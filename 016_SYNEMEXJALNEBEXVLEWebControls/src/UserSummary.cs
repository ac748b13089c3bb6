/*
 * Renders a per-user list of learning items as HTML blocks. The User property keeps only the
 * user's Id in ViewState, reloads the user on demand, and rebuilds the children when set.
 * CreateChildControls fetches the user's leaf structures. It then emits either the header text
 * followed by one block per ready structure, or the no-learning text. Each block holds a
 * thumbnail, a heading link, the description, a progress bar and a launch link, all pointing at
 * ManifestLink plus a structureId parameter. Render writes only the children, without the
 * control's own wrapper tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using SYNEMEX.JALNEBEX.VLE.Domain;
using System.Web.UI.HtmlControls;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;
using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.Library.IoC;

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
	[DefaultProperty("Text"), ToolboxData("<{0}:UserSummary runat=\"server\"></{0}:UserSummary>")]
	public class UserSummary : GenericTextControl
	{		
		/// <summary>
		/// Per-request cache of the user; only the Id survives postbacks, through ViewState.
		/// </summary>
		private User _user;

		#region Published Properties

		[Bindable(true), Category("Appearance"), Localizable(true)] 
		public string NoLearningText
		{
			get {
				string result = (string)ViewState["NoLearningText"];
				// Unset text yields an empty string rather than null.
				return (result == null) ? String.Empty : result;
			}

			set { ViewState["NoLearningText"] = value; }
		}

		[Bindable(true), Category("Appearance"), Localizable(true)]
		public string LearningLinkText
		{
			get { 
				return (string) ViewState["LearningLinkText"] ?? "Launch the learning"; 
			}
			
			set { ViewState["LearningLinkText"] = value; }
		}

		[Bindable(true), Localizable(false)]
		public User User
		{
			get
			{
				if (this._user == null)
				{
					// A missing key gives a null Guid?, so the user stays null and nothing is
					// rendered.
					Nullable<Guid> id = ViewState["UserId"] as Nullable<Guid>;

					if (id.HasValue) _user = User.GetById(id.Value);
				}

				return _user;
			}

			set { 
				// Setting null clears the stored Id. Rebuilding the children makes the summary
				// reflect the new user at once.
				ViewState["UserId"] = (value == null) ? null : value.Id;
				_user = value; 
				RecreateChildControls(); 
			}
		}

		[Bindable(true), Localizable(false)]
		public string ManifestLink
		{
			// When empty, links become relative, such as "?structureId=…".
			get { return (ViewState["ManifestLink"] as string) ?? String.Empty; }
			set { ViewState["ManifestLink"] = value; }
		}

		#endregion

		protected override void CreateChildControls()
		{
			// remove existing controls
			this.Controls.Clear();

			// Without a user with an Id (set, or reloaded from ViewState), nothing is rendered.
			if (this.User != null && this.User.Id != null)
			{
				// Any leaf count of zero shows NoLearningText instead of the header.
				List<Structure> leaves = Structure.GetLeavesByUser(this.User);
				if (leaves.Count > 0)
				{
					// create header
					Literal level = new Literal() { Text = this.Text };
					this.Controls.Add(level);

					// create list
					this.CreateSummary(leaves, this.Controls);
				}
				else
				{
					// create none nodes
					Literal none = new Literal() { Text = this.NoLearningText };
					this.Controls.Add(none);
				}
			}
		}

		private void CreateSummary(IEnumerable<Structure> structure, ControlCollection controls)
		{
			HtmlGenericControl summaryContainer;

			// if this level contains leaf nodes only then it must be a
			// list of available courses
			foreach (Structure course in structure)
			{
				// Structures that are not Ready are skipped, so the header can appear with no
				// blocks beneath it.
				if (course.Ready)
				{
					summaryContainer = new HtmlGenericControl("div");
					summaryContainer.Attributes.Add("class", "eLearningSummary");
					controls.Add(summaryContainer);

					this.AddThumbnail(course, summaryContainer.Controls);
					this.AddSummary(course, summaryContainer.Controls);
				}
			}
		}

		/// <summary>
		/// Builds the content column in a fixed order: heading, description paragraph, progress
		/// bar, then launch link.
		/// </summary>
		private void AddSummary(Structure structure, ControlCollection div)
		{
			// add space for heading and summary text
			HtmlGenericControl iiDiv = new HtmlGenericControl("div");
			iiDiv.Attributes.Add("class", "summary-content");
			div.Add(iiDiv);
			
			// add heading to main li
			this.AddHeading(structure, iiDiv.Controls);

			// add summary
			HtmlGenericControl paragraph = new HtmlGenericControl("p") { InnerHtml = structure.Description };
			iiDiv.Controls.Add(paragraph);

			// add progress bar
			this.AddProgressBar(structure, iiDiv.Controls);

			// add link to viewer
			this.AddLaunch(structure, iiDiv.Controls);
		}

		private void AddLaunch(Structure structure, ControlCollection div)
		{
			// setup paragraph
			HtmlGenericControl paragraph = new HtmlGenericControl("p");
			paragraph.Attributes.Add("class", "launch");
			div.Add(paragraph);

			// create link
			string sURL = string.Empty;
			// A "?" already in ManifestLink switches the separator to "&". For example,
			// "view.aspx?m=1" gives "view.aspx?m=1&structureId=…", while "view.aspx" gives
			// "view.aspx?structureId=…". Without an Id, the URL stays empty.
			if (structure.Id.HasValue)
				sURL = string.Format("{0}{1}structureId={2}", this.ManifestLink, (this.ManifestLink.Contains("?") ? "&" : "?"), structure.Id.Value);
			
			// add link
			HyperLink anchor = new HyperLink() { CssClass = "launch", NavigateUrl = sURL, Text = this.LearningLinkText };
			paragraph.Controls.Add(anchor);
		}

		private void AddHeading(Structure structure, ControlCollection div)
		{
			// create containing element
			HtmlGenericControl headContainer = new HtmlGenericControl("h4");
			div.Add(headContainer);

			// create link
			string sURL = string.Empty;
			if (structure.Id.HasValue)
				sURL = string.Format("{0}{1}structureId={2}",this.ManifestLink, (this.ManifestLink.Contains("?") ? "&" : "?"), structure.Id.Value);
			
			// The structure name is HTML-encoded before it becomes the link text.
			HyperLink anchor = new HyperLink() { NavigateUrl = sURL, Text = HttpUtility.HtmlEncode(structure.Name) };
			headContainer.Controls.Add(anchor);
		}

		private void AddProgressBar(Structure structure, ControlCollection div)
		{
            if (structure.Id.HasValue)
            {
                // The bar gets the same User and the structure's Id; without an Id, no bar is
                // added.
                UserProgressBar pb = new UserProgressBar() { User = this.User, StructureId = structure.Id.Value };
                div.Add(pb);
            }
		}

		private void AddThumbnail(Structure structure, ControlCollection div)
		{
			// setup containing div
			HtmlGenericControl thumbDiv = new HtmlGenericControl("div");
			thumbDiv.Attributes.Add("class", "summary-image");
			div.Add(thumbDiv);

			// create link
			string sURL = string.Empty;
			if (structure.Id.HasValue)
				sURL = string.Format("{0}{1}structureId={2}", this.ManifestLink, (this.ManifestLink.Contains("?") ? "&" : "?"), structure.Id.Value);
			
			HyperLink anchor = new HyperLink() { NavigateUrl = sURL };
			thumbDiv.Controls.Add(anchor);

			// add image tag if set
			if (structure.ThumbnailTag != string.Empty)
			{
				Literal tag = new Literal() { Text = structure.ThumbnailTag };
				anchor.Controls.Add(tag);
			}
		}

        /// <summary>
        /// Render the contents of this control only
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            // Skipping the base Render leaves out the control's own outer tag.
            this.RenderContents(writer);
        }
	}
}
