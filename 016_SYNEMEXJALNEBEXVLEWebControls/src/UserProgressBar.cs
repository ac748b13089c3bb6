/*
 * Draws a bar showing how far a user has got through one structure, loaded by id.
 * CreateChildControls builds an outer div with class progressBar plus any CssClass, the control's
 * text in a span, and a background div holding an inner div whose width is the percentage the
 * structure returns for the user. Render writes only these children.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;
using SYNEMEX.JALNEBEX.Users.Domain;

#endregion

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
	[ToolboxData( "<{0}:UserProgressBar runat=\"server\"></{0}:UserProgressBar>" )]
	public class UserProgressBar
		: GenericTextControl
	{
		/// <summary>
		/// Cache for CurrentStructure, loaded on first read from StructureId.
		/// </summary>
		private Structure _currentStructure;

		[Bindable( true )]
		public bool ShowPercent { get; set; }

		[Bindable( true )]
		[Localizable( false )]
		public User User { get; set; }

		[Localizable( false )]
		[Bindable( true )]
		public Guid? StructureId { get; set; }

		private Structure CurrentStructure
		{
			get
			{
				if ( _currentStructure == null )
					if ( this.StructureId.HasValue )
						_currentStructure = Structure.GetById( this.StructureId.Value );
				
				return _currentStructure;
			}
		}


	  protected override void CreateChildControls()
		{
			this.Controls.Clear();

			// A null User or a missing structure leaves the control empty.
			if ( this.User != null && this.User.Id.HasValue && this.CurrentStructure != null )
			{
				HtmlGenericControl progressBar
													= new HtmlGenericControl( "div" );

				// A CssClass set on the control is appended to the fixed progressBar class instead
				// of replacing it.
				if ( !string.IsNullOrEmpty( this.CssClass ) )
					progressBar.Attributes.Add( "class", "progressBar " + this.CssClass );
				else
					progressBar.Attributes.Add( "class", "progressBar" );

				this.Controls.Add( progressBar );

				// The text goes into the span without encoding.
				Literal text
						= new Literal()
						{
							Text = "<span>" + this.Text + "</span>"
						};
				progressBar.Controls.Add( text );
				
				HtmlGenericControl barBack
													= new HtmlGenericControl( "div" );
				barBack.Attributes.Add( "class", "progress-bar" );
				progressBar.Controls.Add( barBack );


				HtmlGenericControl bar
													= new HtmlGenericControl( "div" );
				// The id is m followed by the structure's GUID in its hyphenated form, so bars for
				// different structures get different ids.
				bar.Attributes.Add( "id", string.Format( "m{0}", StructureId.Value ) );
				bar.Attributes.Add( "class", "progress-level" );

				// Example: a progress of 40 gives the style width: 40%, and with ShowPercent the
				// bar also reads 40%. The value is used as returned, with no clamping to 0..100.
				int progress
						= this.CurrentStructure.GetProgress( this.User );

				bar.Attributes.Add( "style", string.Format( "width: {0}%", progress ) );

				if ( this.ShowPercent )
					bar.InnerHtml = string.Format( "<span>{0}%</span>", progress );

				barBack.Controls.Add( bar );
			}
		}

    /// <summary>
    /// Writes only the children, not the control's own tag.
    /// </summary>
    protected override void Render( HtmlTextWriter writer )
    {
			this.RenderContents( writer );
    }
	}
}
