/*
 * Renders the control's text and then, for the user's learning structures, a summary block for
 * each structure that has a manifest, is ready and has an id: a linked thumbnail, a linked
 * heading, the description, a progress bar and a launch link. CreateTree walks the structures as
 * UserList does, fetching each level's children for the user and recursing. CreateChild adds each
 * block to this control's own collection, so the blocks follow one another in depth-first order
 * after the list element. User is a plain property, not kept in view state.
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
	[ToolboxData( "<{0}:UserListSummary runat=\"server\"></{0}:UserListSummary>" )]
	[DefaultProperty( "Text" )]
	public class UserListSummary
		: GenericTextControl
	{
		[Bindable( true )]
		[Localizable( false )]
		public User User { get; set; }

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

		[Bindable( true )]
		[Localizable( false )]
		public Position KeyPosition { get; set; }

		/// <summary>
		/// Has no default, so launch links have empty text until it is set.
		/// </summary>
		[Bindable( true )]
		[Localizable( true )]
		[Category( "Appearance" )]
		public string LearningLinkText { get; set; }

		/// <summary>
		/// ManifestLink starts empty because every link builder calls Contains on it.
		/// </summary>
		public UserListSummary()
		{
			this.ManifestLink = string.Empty;
			this.NotAttemptedText = "Not attempted";
			this.IncompleteText = "Incomplete";
			this.CompletedText = "Completed";
		}

		protected override void CreateChildControls()
		{
			this.Controls.Clear();

			Literal text
								= new Literal()
								{
									Text = this.Text
								};
			this.Controls.Add( text );

			// Like UserList, a null User skips the output.
			if ( this.User != null && this.User.Id.HasValue )
			{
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
		}

		/// <summary>
		/// Adds only a div with id "key"; no labels or images are placed in it.
		/// </summary>
		private static void CreateKey( ControlCollection controls )
		{
			HtmlGenericControl keyDiv
										= new HtmlGenericControl( "div" );
			keyDiv.Attributes.Add( "id", "key" );
			controls.Add( keyDiv );
		}

		/// <summary>
		/// One ul per non-empty list, then per structure a CreateChild call and, when it has
		/// children and both ids are set, a recursive call with the children fetched for this user.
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
		/// The block goes to this control's own collection, and the passed collection is returned
		/// unchanged for the recursion to use.
		/// </summary>
		private ControlCollection CreateChild( ControlCollection controls, Structure structure )
		{
			if ( structure.HasManifest && structure.Ready )
				if ( structure.Id.HasValue )
					this.CreateSummary( structure, this.Controls );

			return controls;
		}


		protected override void Render( HtmlTextWriter writer )
		{
			this.RenderContents( writer );
		}

		/// <summary>
		/// Builds one div with class eLearningSummary holding the thumbnail column and then the
		/// content column.
		/// </summary>
		private void CreateSummary( Structure structure, ControlCollection controls )
		{
			if ( structure.Ready )
			{
				HtmlGenericControl eLearningsummary
											= new HtmlGenericControl( "div" );
				eLearningsummary.Attributes.Add( "class", "eLearningSummary" );
				controls.Add( eLearningsummary );

				AddThumbnail( structure, eLearningsummary.Controls );
				AddSummary( structure, eLearningsummary.Controls );
			}
		}

		private void AddThumbnail( Structure structure, ControlCollection div )
		{
				HtmlGenericControl thumbnaildiv
											= new HtmlGenericControl( "div" );
				thumbnaildiv.Attributes.Add( "class", "summary-image" );
				div.Add( thumbnaildiv );

				string link
								= string.Empty;

				// Same rule as the other links: & when ManifestLink already contains ?, otherwise
				// ?.
				if ( structure.Id.HasValue )
					link
						= string.Format( "{0}{1}structureId={2}", this.ManifestLink, (this.ManifestLink.Contains( "?" ) ? "&" : "?"), structure.Id.Value );

				HyperLink current
									= new HyperLink()
									{
										NavigateUrl = link
									};
				thumbnaildiv.Controls.Add( current );

				// ThumbnailTag is written as markup inside the link; an empty tag leaves the link
				// with no content.
				if ( structure.ThumbnailTag != string.Empty )
				{
					Literal thumbnail
									= new Literal()
									{
										Text = structure.ThumbnailTag
									};
					current.Controls.Add( thumbnail );
				}
		}

		private void AddSummary( Structure structure, ControlCollection div )
		{
				HtmlGenericControl contentdiv
											= new HtmlGenericControl( "div" );
				contentdiv.Attributes.Add( "class", "summary-content" );
				div.Add( contentdiv );

				this.AddHeading( structure, contentdiv.Controls );

				// Description is set as InnerHtml, so any markup in it is output as HTML.
				HtmlGenericControl summarytext
											= new HtmlGenericControl( "p" )
											{
												InnerHtml = structure.Description
											};
				contentdiv.Controls.Add( summarytext );

				this.AddProgressBar( structure, contentdiv.Controls );

				this.AddLaunch( structure, contentdiv.Controls );
		}

		/// <summary>
		/// Launch link inside a p with class launch, pointing to the same URL as the heading and
		/// thumbnail.
		/// </summary>
		private void AddLaunch( Structure structure, ControlCollection div )
		{
			string link
				= string.Empty;

			if ( structure.Id.HasValue )
				link
					= string.Format( "{0}{1}structureId={2}", this.ManifestLink, (this.ManifestLink.Contains( "?" ) ? "&" : "?"), structure.Id.Value );


			HtmlGenericControl launchdiv
										= new HtmlGenericControl( "p" );
			launchdiv.Attributes.Add( "class", "launch" );
			div.Add( launchdiv );

			HyperLink launch
				= new HyperLink()
				{
					CssClass = "launch",
					NavigateUrl = link,
					Text = this.LearningLinkText
				};
			launchdiv.Controls.Add( launch );
		}

		private void AddHeading( Structure structure, ControlCollection div )
		{
			// The name is encoded because HyperLink does not encode Text itself.
			HtmlGenericControl heading
										= new HtmlGenericControl( "h4" );
			div.Add( heading );


			string link
				= string.Empty;

			if ( structure.Id.HasValue )
				link
					= string.Format( "{0}{1}structureId={2}", this.ManifestLink, (this.ManifestLink.Contains( "?" ) ? "&" : "?"), structure.Id.Value );

			HyperLink current
								= new HyperLink()
								{
									NavigateUrl = link,
									Text = HttpUtility.HtmlEncode( structure.Name )
								};
			heading.Controls.Add( current );
		}

		/// <summary>
		/// The bar loads the structure again by id and computes the user's progress when its own
		/// children are created.
		/// </summary>
		private void AddProgressBar( Structure structure, ControlCollection div )
		{
			if ( structure.Id.HasValue )
			{
				UserProgressBar bar
								= new UserProgressBar()
								{
									User = this.User,
									StructureId = structure.Id.Value
								};

				div.Add( bar );
			}
		}
	}
}
