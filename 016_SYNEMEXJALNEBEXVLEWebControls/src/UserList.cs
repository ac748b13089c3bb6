/*
 * Renders the control's text, then a nested bullet list of the learning structures open to a user,
 * with an optional key of progress symbols above or below it. The user is kept in view state only
 * as an id and reloaded on demand, so the list can be rebuilt on postback. CreateChildControls
 * fetches the top-level structures, then CreateTree recurses: CreateChild adds one list item per
 * structure and returns that item's child collection, into which the next nested list goes. Items
 * that have a manifest and are ready become links to ManifestLink carrying the structure id;
 * others appear as plain text.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;
using SYNEMEX.JALNEBEX.Users.Domain;

#endregion

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
	[ToolboxData( "<{0}:UserList runat=\"server\"></{0}:UserList>" )]
	[DefaultProperty( "Text" )]
	public class UserList
		: GenericTextControl
	{
		/// <summary>
		/// Embedded image names; CreateKey turns each into a URL with GetWebResourceUrl, using this
		/// control's type to find the assembly.
		/// </summary>
		private const string NotAttemptedImageResourceName = "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.notattempted.gif";
		private const string IncompleteImageResourceName = "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.incomplete.gif";
		private const string CompletedImageResourceName = "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.completed.gif";

		/// <summary>
		/// Per-request cache of the loaded user; only UserId survives postbacks.
		/// </summary>
		private User _user;
		private Guid? UserId
		{
			// The as-cast yields null when the view state entry is missing.
			get { return this.ViewState[ "UserId" ] as Guid?; }
			set { this.ViewState[ "UserId" ] = value; }
		}

		[Bindable( true )]
		[Localizable( false )]
		public User User
		{
			get
			{
				// Loads the user from the stored id on first read and caches it; with no stored id
				// it returns null.
				return _user ?? (_user = this.UserId.HasValue ? User.GetById( this.UserId.Value ) : null);
			}
			set
			{
				_user = value;
				// Setting null, or a user without an id, clears the stored id.
				this.UserId = value != null && value.Id != null ? value.Id.Value : (Guid?)null;
			}
		}

		[Bindable( true )]
		[Localizable( true )]
		public String NotAttemptedText { get; set; }

		[Bindable( true )]
		[Localizable( true )]
		public String IncompleteText { get; set; }

		[Bindable( true )]
		[Localizable( true )]
		public String CompletedText { get; set; }

		[Bindable( true )]
		[Localizable( false )]
		[Category( "Appearance" )]
		[Editor( typeof( UrlEditor ), typeof( UITypeEditor ) )]
		[UrlProperty( "*.aspx" )]
		public String ManifestLink { get; set; }

		/// <summary>
		/// The key is placed before the tree for Above and after it for Below; any other value
		/// leaves it out.
		/// </summary>
		[Bindable( true )]
		[Localizable( false )]
		public Position KeyPosition { get; set; }

		/// <summary>
		/// ManifestLink starts empty rather than null because CreateChild calls Contains on it.
		/// </summary>
		public UserList()
		{
			this.ManifestLink = String.Empty;
			this.NotAttemptedText = "Not attempted";
			this.IncompleteText = "Incomplete";
			this.CompletedText = "Completed";
		}

		protected override void CreateChildControls()
		{
			this.Controls.Clear();

			// The Literal writes the text without encoding, and it is output even when there is no
			// user.
			Literal text
								= new Literal()
								{
									Text = this.Text
								};
			this.Controls.Add( text );

			if ( this.User == null || !this.User.Id.HasValue )
				return;

			// Only the top level is fetched here; each deeper level is fetched per parent in
			// CreateTree.
			List<Structure> topLevels
								= Structure.GetTopLevelByUser( this.User );
			if ( topLevels.Count > 0 )
			{
				if ( this.KeyPosition == Position.Above )
					CreateKey( this.Controls );

				CreateTree( this.Controls, topLevels, this.User );

				if ( this.KeyPosition == Position.Below )
					CreateKey( this.Controls );
			}
			else
			{
				HtmlGenericControl noStructure
											= new HtmlGenericControl( "p" );
				this.Controls.Add( noStructure );
				noStructure.InnerText = "Sorry, no learning found for this user.";
			}
		}

		/// <summary>
		/// Builds the key: a div with a heading line and three image-and-label pairs, one per
		/// progress state, each label ending in a line break. Each configurable text serves as the
		/// image's alt text and tooltip and as the label.
		/// </summary>
		private void CreateKey( ControlCollection controls )
		{
			// Reads Page, so the control must already sit on a page when this runs.
			ClientScriptManager cs = this.Page.ClientScript;
			Type t = this.GetType();

			HtmlGenericControl keyDiv
										= new HtmlGenericControl( "div" );
			keyDiv.Attributes.Add( "id", "key" );
			controls.Add( keyDiv );


			HtmlGenericControl keyTextDiv
										= new HtmlGenericControl( "div" );
			keyTextDiv.Attributes.Add( "id", "keytext" );
			// Set as InnerHtml, so the bold tags are output as markup.
			keyTextDiv.InnerHtml = "<b>Key</b> - the symbols show how far you've progressed through the course.";
			keyDiv.Controls.Add( keyTextDiv );

			HtmlGenericControl keyImagesDiv
										= new HtmlGenericControl( "div" );
			keyImagesDiv.Attributes.Add( "id", "keyimages" );
			keyDiv.Controls.Add( keyImagesDiv );

			Image notAttemptedimage
											= new Image()
											{
												ImageUrl = cs.GetWebResourceUrl( t, NotAttemptedImageResourceName ),
												AlternateText = this.NotAttemptedText
											};
			notAttemptedimage.Attributes.Add( "title", this.NotAttemptedText );
			keyImagesDiv.Controls.Add( notAttemptedimage );

			Literal notAttemptedLiteral
											= new Literal()
											{
												Text = string.Format( " {0}<br />", this.NotAttemptedText )
											};
			keyImagesDiv.Controls.Add( notAttemptedLiteral );

			Image incompleteimage
											= new Image()
											{
												ImageUrl = cs.GetWebResourceUrl( t, IncompleteImageResourceName ),
												AlternateText = this.IncompleteText
											};
			incompleteimage.Attributes.Add( "title", this.IncompleteText );
			keyImagesDiv.Controls.Add( incompleteimage );

			Literal incompleteLiteral
											= new Literal()
											{
												Text = string.Format( " {0}<br />", this.IncompleteText )
											};
			keyImagesDiv.Controls.Add( incompleteLiteral );

			Image completedimage
											= new Image()
											{
												ImageUrl = cs.GetWebResourceUrl( t, CompletedImageResourceName ),
												AlternateText = this.CompletedText
											};
			completedimage.Attributes.Add( "title", this.CompletedText );
			keyImagesDiv.Controls.Add( completedimage );

			Literal completedLiteral
											= new Literal()
											{
												Text = string.Format( " {0}<br />", this.CompletedText )
											};
			keyImagesDiv.Controls.Add( completedLiteral );
		}

		/// <summary>
		/// Adds one ul for a non-empty list, then for each structure adds its li and recurses into
		/// that li. Example: a course with two modules gives ul &gt; li(course) &gt; ul &gt; li,
		/// li. An empty list adds nothing, so no empty ul is written.
		/// </summary>
		private void CreateTree( ControlCollection controls, List<Structure> structure, User user )
		{
			if ( structure.Count > 0 )
			{
				HtmlGenericControl ul
								= new HtmlGenericControl( "ul" );
				controls.Add( ul );

				foreach ( Structure level in structure )
				{
					ControlCollection child
											= this.CreateChild( ul.Controls, level );

					// Children.Count only decides whether to look; the nested list holds what
					// GetByUser returns for this user, and an empty result adds no nested list.
					if ( level.Children.Count > 0 && user.Id.HasValue && level.Id.HasValue )
					{
						List<Structure> children
												= Structure.GetByUser( user, level.Id.Value );
						CreateTree( child, children, user );
					}
				}
			}
		}

		/// <summary>
		/// Returns the new li's child collection so the caller can nest the next list inside the
		/// item.
		/// </summary>
		private ControlCollection CreateChild( ControlCollection controls, Structure structure )
		{
			HtmlGenericControl li
							= new HtmlGenericControl( "li" );
			controls.Add( li );

			// Structures with no manifest, or not yet ready, show as encoded text with no link.
			if ( !structure.HasManifest || !structure.Ready )
			{
				Literal notCurrent
									= new Literal()
									{
										Text = HttpUtility.HtmlEncode( structure.Name ),
									};
				li.Controls.Add( notCurrent );
			}
			else
			{
				string link
								= string.Empty;

				// Uses & when ManifestLink already has a query string, else ?. Example:
				// "Launch.aspx?mode=1" gives "Launch.aspx?mode=1&structureId=<id>", "Launch.aspx"
				// gives "Launch.aspx?structureId=<id>". Without an id the link stays empty.
				if ( structure.Id.HasValue )
					link
						= string.Format( "{0}{1}structureId={2}", this.ManifestLink, ((this.ManifestLink.Contains( "?" )) ? "&" : "?"), structure.Id.Value );

				HyperLink current
									= new HyperLink()
									{
										Text = HttpUtility.HtmlEncode( structure.Name ),
										NavigateUrl = link
									};
				li.Controls.Add( current );
			}

			return li.Controls;
		}

		/// <summary>
		/// Writes only the children, without the control's own outer tag.
		/// </summary>
		protected override void Render( HtmlTextWriter writer )
		{
			this.RenderContents( writer );
		}
	}
}
