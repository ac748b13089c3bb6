/*
 * Builds, for one user and one structure chosen by id, a heading with the structure's name, a
 * paragraph with the control's text, and a panel holding summary, certificate and manifest child
 * controls. CreateChildControls loads the structure and hands the same instance to each child,
 * together with the user and, for the manifest, the two QTI page settings. Nothing is built unless
 * the user and structure id are set, the user has an id, and the structure reports that the user
 * can access it. Render writes only the children, not the control's own tag.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;
using SYNEMEX.JALNEBEX.Users.Domain;
using System.Web.UI.WebControls;

#endregion

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
	[ToolboxData( "<{0}:UserDetail runat=\"server\" />" )]
	[DefaultProperty( "Text" )]
	public class UserDetail
		: GenericTextControl
	{
		/// <summary>
		/// Cache for CurrentStructure, filled on first read once StructureId has a value.
		/// </summary>
		private Structure _currentStructure;
		private Guid? _structureid;
		[Localizable( false )]
		[Bindable( true )]
		public Guid? StructureId
		{
			get { return _structureid; }
			set { _structureid = value; }
		}
    
		[Localizable( false )]
		[Bindable( true )]
		public User User { get; set; }

		[Localizable( false )]
		[Bindable( true )]
		public string QtiTestPage { get; set; }

		[Localizable( false )]
		[Bindable( true )]
		public string QtiItemPage { get; set; }

		/// <summary>
		/// Loads lazily; while StructureId is null, or a lookup gives null, each read returns null
		/// and the next read tries again.
		/// </summary>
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

		/// <summary>
		/// The QTI pages start as empty strings, not null, so Manifest receives empty strings when
		/// they are not set.
		/// </summary>
		public UserDetail()
		{
			QtiTestPage = string.Empty;
			QtiItemPage = string.Empty;
		}


		protected override void Render( HtmlTextWriter writer )
		{
			this.RenderContents( writer );
		}

		protected override void CreateChildControls()
		{
			// Clearing first keeps a repeated call from adding a second set of children.
			this.Controls.Clear();

			if ( User != null && StructureId != null )
			{
				if ( User.Id.HasValue && StructureId.HasValue )
				{
						Structure parent
										= Structure.GetById( this.StructureId.Value );

						bool canAccess
										 = parent.UserCanAccess( User );

						if ( canAccess )
						{
							HtmlGenericControl head
																= new HtmlGenericControl( "h3" ) { InnerText = parent.Name };
							this.Controls.Add( head );

							HtmlGenericControl text
																= new HtmlGenericControl( "p" );
							this.Controls.Add( text );
							// InnerText is HTML-encoded on output, so the text appears as plain
							// text.
							text.InnerText = this.Text;

							Panel elearningPanel = new Panel();

							this.Controls.Add( elearningPanel );

							elearningPanel.CssClass = "elearning";

							Summary summary
																= new Summary()
																{
																	CurrentStructure = parent
																};

							elearningPanel.Controls.Add( summary );

							UserCertificate certificate
																= new UserCertificate()
																{
																	User = User,
																	CurrentStructure = parent
																};

							elearningPanel.Controls.Add( certificate );

							Manifest manifest
															= new Manifest()
															{
																User = User,
																QtiItemPage = QtiItemPage,
																QtiTestPage = QtiTestPage,
																CurrentStructure = parent
															};

							elearningPanel.Controls.Add( manifest );
						}
				}
			}
		}
	}
}
