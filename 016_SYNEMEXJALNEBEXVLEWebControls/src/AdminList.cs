using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;


namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
	/// <summary>
	/// A control to provide an administrative list of e-Learning materials.
	/// </summary>
	[ToolboxData("<{0}:AdminList runat=\"server\">"), DefaultProperty("Text")]
	public class AdminList : GenericTextControl
	{
		#region Constants ==============================================================
		private const string NoFilesImageResourceName = "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.circlered.gif";
		private const string NotReadyImageResourceName = "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.circleamber.gif";
		private const string ReadyImageResourceName = "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.circlegreen.gif";
		#endregion
		
		#region Fields (7) ============================================================
		private string _AddLink;
		private string _AddText;
		private string _EditLink;
		private string _DeleteLink;
		private string _DeleteText;
		private Int32 _DepthLimit;
		private StructureOrder _CourseOrder;
		#endregion
		
		#region Properties (7) ========================================================
		#region AddLink
		/// <summary>
		/// Gets or sets a link to a page that can be used to add new e-Learning
		/// content to the VLE. If the link already contains a querystring it should
		/// be of the format: "?name=value". If it does not contain a querystring
		/// this format should be used "add.aspx?name=value"
		/// </summary>
		[Category("Appearance")]
		[Bindable(true)]
		[Localizable(false)]
		[Editor(typeof(UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[UrlProperty("*.aspx")]
		public string AddLink
		{
			get { return _AddLink; }
			set { _AddLink = value; }
		}
		#endregion
		#region AddText
		/// <summary>
		/// Gets or sets the text to display for "Add" links. The
		/// default is "Add New".
		/// </summary>
		[Category("Appearance")]
		[Bindable(true)]
		[Localizable(false)]
		public string AddText
		{
			get { return _AddText; }
			set { _AddText = value; }
		}
		#endregion
		#region EditLink
		/// <summary>
		/// Gets or sets a link to a page that can be used to edit existing
		/// e-Learning content located within the VLE. If the link already
		/// contains a querystring it should be of the format: "?name=value".
		/// If it does not contain a querystring this format should be used
		/// ("edit.aspx?name=value")
		/// </summary>
		[Category("Appearance")]
		[Bindable(true)]
		[Localizable(false)]
		[Editor(typeof(UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[UrlProperty("*.aspx")]
		public string EditLink
		{
			get { return _EditLink; }
			set { _EditLink = value; }
		}
		#endregion
		#region DeleteLink
		/// <summary>
		/// Gets or sets a link to a page that can be used to delete e-Learning
		/// content from the VLE. If the link already contains a querystring it
		/// should of the format "?name=value". If it does not contain a
		/// querystring this format should be used ("delete.aspx?name=value")
		/// </summary>
		[Category("Appearance")]
		[Bindable(true)]
		[Localizable(false)]
		[Editor(typeof(UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[UrlProperty("*.aspx")]
		public string DeleteLink
		{
			get { return _DeleteLink; }
			set { _DeleteLink = value; }
		}
		#endregion
		#region DeleteText
		/// <summary>
		/// Gets or sets the label to use for delete links. The default
		/// is "Delete".
		/// </summary>
		[Category("Appearance")]
		[Bindable(true)]
		[Localizable(false)]
		public string DeleteText
		{
			get { return _DeleteText; }
			set { _DeleteText = value; }
		}
		#endregion
		#region DepthLimit
		/// <summary>
		/// Gets or sets the limit as to how deep the hierarchy should extend
		/// below the top-level course. A value of -1 (default) indicates no
		/// limit should be imposed.
		/// </summary>
		[Category("Appearance")]
		[Bindable(true)]
		[Localizable(false)]
		public Int32 DepthLimit
		{
			get { return _DepthLimit; }
			set { _DepthLimit = value; }
		}		
		#endregion
		#region CourseOrder
		/// <summary>
		/// Gets or sets the order in which the courses should be displayed.
		/// </summary>
		public StructureOrder CourseOrder
		{
			get { return _CourseOrder; }
			set { _CourseOrder = value; }
		}		
		#endregion
		#endregion
		
		#region Constructors (1) ======================================================
		
		/// <summary>
		/// Initialises a new instance of <see cref="AdminList" /> class.
		/// </summary>
		public AdminList()
		{
			AddLink = "add.aspx";
			AddText = "Add New";
			EditLink = "edit.aspx";
			DeleteText = "Delete";
			DeleteLink = "delete.aspx";
			DepthLimit = -1;
		}
		#endregion
		
		#region Methods (5) ===========================================================
		#region CreateChildControls
		protected override void CreateChildControls()
		{
			// Child controls are rebuilt from scratch on every call, so the tree always reflects
			// the current database state.
			Controls.Clear();
			
			HtmlGenericControl keyControl = Controls.AddHtmlGenericControl("ul", "key");
			
			HtmlGenericControl readyKey = keyControl.Controls.AddHtmlGenericControl("li", "ready");
			readyKey.InnerText = "Indicates the course is ready.";
			
			HtmlGenericControl notreadyKey = keyControl.Controls.AddHtmlGenericControl("li", "notready");
			notreadyKey.InnerText = "Indicates the course is not ready.";

			HtmlGenericControl nofilesKey = keyControl.Controls.AddHtmlGenericControl("li", "nofiles");
			nofilesKey.InnerText = "Indicates the course files have not been fully uploaded yet.";
			
			HtmlGenericControl p = Controls.AddHtmlGenericControl("p");
			p.InnerText = Text;
			
			// Execute a select statement against the database in order to fetch
			// the structure of e-Learning content hierarchically.
			String sort = "ordinal ASC";
			// Ordinal is the default sort, so any StructureOrder value without a case here falls
			// back to "ordinal ASC".
			switch (CourseOrder)
			{
				case SYNEMEX.JALNEBEX.VLE.Domain.StructureOrder.DateAdded:
					sort = "dateAdded ASC";
					break;
				case SYNEMEX.JALNEBEX.VLE.Domain.StructureOrder.Title:
					sort = "name ASC";
					break;
			}
			
			List<Structure> structures = Structure.GetTopLevel(sort);
			
			CreateTree(structures, Controls, null, 0);
			
			ClientScriptManager clientScript = Page.ClientScript;
			Assembly assembly = Assembly.GetExecutingAssembly();
			
			// The styles go into the page head when it runs at server; otherwise they fall back to
			// a script block registered once per control type under the key "css".
			if (Page.Header != null)
				Page.Header.Controls.AddLiteralText(CreateCss(assembly, clientScript));
			else
				clientScript.RegisterClientScriptBlock(GetType(), "css", CreateCss(assembly, clientScript), false);
		}
		#endregion
		#region CreateCss
		private string CreateCss(System.Reflection.Assembly assembly, ClientScriptManager cs)
		{
			string markup = @"
<style type=""text/css"">
ul.nestedTree, ul.key {
	list-style-type: none;
	padding: 0;
	margin: 0;
}
ul.nestedTree li, ul.key li {
	background-repeat: no-repeat;
	line-height: 18px;
	min-height: 24px;
	padding-left: 25px;
}
ul.key {
	float: right;
	width: 200px;
}
";
			// Each marker style is emitted only when its image is embedded in this assembly, so a
			// missing image leaves that list item without a background icon instead of a broken
			// URL.
			if (assembly.GetManifestResourceInfo(NoFilesImageResourceName) != null)
			{
				markup += string.Format(@"
ul.nestedTree li.nofiles,
ul.key li.nofiles {{
	background-image: url('{0}');
	border: none;
}}
", GetEncodedPath(cs, NoFilesImageResourceName));
			}
			if (assembly.GetManifestResourceInfo(NotReadyImageResourceName) != null)
			{
				markup += string.Format(@"
ul.nestedTree li.notready,
ul.key li.notready {{
	background-image: url('{0}');
	border: none;
}}
", GetEncodedPath(cs, NotReadyImageResourceName));
			}
			if (assembly.GetManifestResourceInfo(ReadyImageResourceName) != null)
			{
				markup += string.Format(@"
ul.nestedTree li.ready,
ul.key li.ready {{
	background-image: url('{0}');
	border: none;
}}
", GetEncodedPath(cs, ReadyImageResourceName));
			}
			
			markup += "</style>";
			return markup;
		}
		#endregion
		#region GetEncodedPath
		private string GetEncodedPath(ClientScriptManager cs, string file)
		{
			// The web resource URL is HTML-encoded because it is written inside a style block in
			// the page markup.
			return HttpContext.Current.Server.HtmlEncode(cs.GetWebResourceUrl(GetType(), file));
		}
		#endregion
		#region CreateTree
		/// <summary>
		/// Builds one nested "ul" per level and recurses into containers. parentId is null only for
		/// the top level, which makes the add link there carry no parentId. currentDepth starts at
		/// 0 for the top-level list.
		/// </summary>
		private void CreateTree(IEnumerable<Structure> structures, ControlCollection controls, Guid? parentId, int currentDepth)
		{
			HtmlGenericControl ul = new HtmlGenericControl("ul");
			ul.Attributes.Add("class", "nestedTree");
			controls.Add(ul);
			
			foreach (Structure structure in structures)
			{
				HtmlGenericControl li = new HtmlGenericControl("li");
				ul.Controls.Add(li);
				
				// Determine if the current structural element is a container that can hold
				// other levels of content or is a learning element that can't.
				if (structure.HasManifest == false)
				{
					CreateContainer(structure, li.Controls);
					
					// Create child nodes recursively.
					List<Structure> children = structure.Children;
					// Children are sorted here in memory because only the top level is sorted by
					// the query; this switch must stay in step with the sort strings chosen in
					// CreateChildControls.
					switch (CourseOrder)
					{
						case StructureOrder.DateAdded:
							children.Sort(SYNEMEX.JALNEBEX.VLE.Domain.Structure.SortByDateAdded);
							break;
						case StructureOrder.Title:
							children.Sort(SYNEMEX.JALNEBEX.VLE.Domain.Structure.SortByTitle);
							break;
						case StructureOrder.Ordinal:
						default:
							children.Sort(SYNEMEX.JALNEBEX.VLE.Domain.Structure.SortByOrdinal);
							break;
					}
					CreateTree(children, li.Controls, structure.Id, currentDepth + 1);
				}
				else
				{
					// The marker order matters: Ready wins even without a manifest document, and
					// "nofiles" is used only when Manifest is null and the item is not ready.
					if (structure.Ready == true)
						li.Attributes.Add("class", "ready");
					else if (structure.Manifest != null)
						li.Attributes.Add("class", "notready");
					else
						li.Attributes.Add("class", "nofiles");
					
					HyperLink editLink = new HyperLink()
					{
						Text = HttpUtility.HtmlEncode(structure.Name),
						NavigateUrl = string.Format("{0}{1}id={2}", EditLink, EditLink.Contains("?") ? "&" : "?", structure.Id),
					};
					li.Controls.Add(editLink);
					
					CreateDeleteLink(structure, li.Controls);
				}
			}
			
			// The add link goes on every list up to and including depth DepthLimit, so a limit of
			// 0 allows adding only at the top level; -1 skips the check and allows it at every
			// depth.
			if (DepthLimit == -1 || currentDepth <= DepthLimit)
				CreateAddLink(ul.Controls, parentId);
		}
		#endregion
		#region CreateContainer
		private void CreateContainer(Structure structure, ControlCollection controls)
		{
			HyperLink editLink = new HyperLink()
			{
				Text = HttpUtility.HtmlEncode(structure.Name),
				NavigateUrl = string.Format("{0}{1}id={2}", EditLink, EditLink.Contains("?") ? "&" : "?", structure.Id),
			};
			controls.Add(editLink);
			
			// Only create a delete link if the container of content (chapter)
			// has no children. An exception will occur if the parent of
			// of the structure is specified on delete.
			if (structure.Children.Count == 0)
				CreateDeleteLink(structure, controls);
		}
		#endregion
		#region CreateDeleteLink
		private void CreateDeleteLink(Structure structure, ControlCollection controls)
		{
			HyperLink deleteLink = new HyperLink()
			{
				NavigateUrl = string.Format("{0}{1}id={2}", DeleteLink, DeleteLink.Contains("?") ? "&" : "?", structure.Id),
				Text = DeleteText,
				CssClass = "delete",
			};
			controls.Add(deleteLink);
		}
		#endregion
		#region CreateAddLink
		private void CreateAddLink(ControlCollection controls, Guid? parentId)
		{
			HtmlGenericControl li = new HtmlGenericControl("li");
			controls.Add(li);
			
			HyperLink addLink = new HyperLink()
			{
				// Add the ID of the parent in order to identify the point
				// in the hierarchy that this new structural element should
				// be associated with.
				Text = AddText,
				NavigateUrl = parentId.HasValue ? string.Format("{0}{1}parentId={2}", AddLink, AddLink.Contains("?") ? "&" : "?", parentId.Value) : AddLink,
				CssClass = "add",
			};
			li.Controls.Add(addLink);
		}
		#endregion
		#region Render
		/// <summary>
		/// Renders only the child content, with no outer tag from the base control.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			RenderContents(writer);
		}
		#endregion	
		#endregion
	}
}
