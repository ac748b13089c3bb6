using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.Users.Domain;
using System.Xml;
using System.IO;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Reflection;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;
using System.ComponentModel;

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
  /// <summary>
	/// The manifest control is used to specify the courses a user has access to
	/// and/or the progress they have made through them
  /// </summary>
  [ToolboxData("<{0}:Manifest runat=\"server\" />")]
  [DefaultProperty("Text")]
  public class Manifest : GenericTextControl
  {
    #region Constants

    /// <summary>
    /// The resource name for the LMS script.
    /// </summary>
    private const string LmsScriptResourceName =
        "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.LMS.js";
    /// <summary>
    /// The resource name for the VLE script.
    /// </summary>
    private const string VleScriptResourceName =
      "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.VLE.js";

    /// <summary>
    /// The resource name for the Manifest XSL file for this control.
    /// </summary>
    private const string ImsManifestXslResourceName =
      "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.imsmanifest.xsl";

    /// <summary>
    /// The resource name for the JSON library for JavaScript.
    /// </summary>
    private const string JsonScriptResourceName =
      "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.json2-min.js";

    #endregion constants

    #region private instance variables

    /// <summary>
    /// The structure the control is bound to
    /// </summary>
    private Structure _currentStructure;

    #endregion private instance variables

    #region Common public properties

    /// <summary>
    /// Gets or Sets the structure id.
    /// </summary>
    /// <value>
    /// The id of a manifest style structure
    /// </value>
    [Bindable(true), Localizable(false)]
    public Guid? StructureId { get; set; }

    /// <summary>
    /// Gets or Sets the user required when generating the manifest
    /// </summary>
    /// <value>
    /// A user object that is mapped to the users table in the Users
    /// namespace and portal db
    /// </value>
    [Bindable(true), Localizable(false)]
    public SYNEMEX.JALNEBEX.Users.Domain.User User { get; set; }

    /// <summary>
    /// Gets or sets the scorm manifest item page containing a test for a learner
    /// </summary>
    /// <value>
    /// The path to the location in application (context) of the question test
    /// Adds appropriate postback url in testrunner control, so url should be
    /// a static link to the test runner display page.
    /// </value>
    [Bindable(true), Localizable(false)]
    public string QtiTestPage { get; set; }

    /// <summary>
    /// Gets or sets the manifest item page containing a question item
    /// </summary>
    /// <value>
    /// The path to the location in application (context) of the question item
    /// Adds appropriate postback url in testrunner control, so url should be
    /// a static link to the testrunner display page.
    /// </value>
    [Bindable(true), Localizable(false)]
    public string QtiItemPage { get; set; }   


    #endregion Common public properties

    #region internal properties

    /// <summary>
    /// Gets the current structure; it's the one that hangs off this class
    /// but being sure it's not nulled is important and it isn't
    /// before a set has been called on the structure id. If the structure id hasn't been set to something
    /// and this is called the resulting structure will be null and the control will
    /// by default render as blank.
    /// </summary>
    /// <value>A VLE manifest type structure</value>
    internal Structure CurrentStructure
    {
      // The structure is fetched once from StructureId and cached; with no id it stays null and
      // the control renders nothing.
      get
      {
        if (this._currentStructure == null)
        {
          if (this.StructureId.HasValue)
            _currentStructure = Structure.GetById(this.StructureId.Value);
        }
        return this._currentStructure;
      }
      // Setting the structure also syncs StructureId from it; a null value throws here.
      set
      {
        this._currentStructure = value;
        this.StructureId = value.Id;
      }
    }
    #endregion internal properties

    #region Constructors

    /// <summary>
    /// The constructor sets the object ready to display based on the
    /// properties listed above.
    /// </summary>
    public Manifest()
    {
      // Empty defaults mean both qti parameters are always passed to the stylesheet unless set to
      // null.
      this.QtiTestPage = string.Empty;
      this.QtiItemPage = string.Empty;
    }
    #endregion Constructors

    #region Render methods

    /// <summary>
    /// Renders the contents of the Manifest; the structure with the defined structure id or null
    /// dependent on what the structure id was did (should) have been set
    /// </summary>
    /// <param name="writer">The writer to receive the output</param>
    protected override void Render(HtmlTextWriter writer)
    {
      this.RenderContents(writer);
    }

    /// <summary>
    /// The render contents is done via an xsl transform that converts the
    /// original imsmanifest file into a suitable file of structures
    /// </summary>
    /// <param name="output">
    /// The <see cref="T:System.Web.UI.HtmlTextWriter">HtmlTextWriter</see> object that
    /// receives the server control content.
    /// </param>
    protected override void RenderContents(HtmlTextWriter output)
    {
      // Output needs a structure with a manifest and a user with an Id; otherwise the control
      // renders empty.
      if (this.CurrentStructure != null && this.CurrentStructure.Manifest != null && this.User != null && this.User.Id.HasValue)
      {
        XPathDocument originalDoc = this.CurrentStructure.Manifest;

        XslCompiledTransform transformer = new XslCompiledTransform();
        Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
        Stream stream;
        XmlDocument doc;
        // If the stylesheet resource is missing the transformer stays unloaded and Transform
        // throws.
        if (thisExe.GetManifestResourceInfo(ImsManifestXslResourceName) != null)
        {
          stream = thisExe.GetManifestResourceStream(
            ImsManifestXslResourceName);
          try
          {
            // Whitespace is dropped here, unlike the single sco stylesheet in LaunchSco.
            doc = new XmlDocument { PreserveWhitespace = false };
            if (stream != null)
              doc.Load(stream);
            transformer.Load(doc);
          }
          finally
          {
            if (stream != null)
              stream.Dispose();
          }
        }

        XsltArgumentList param = new XsltArgumentList();
        param.AddParam("structure_id", "", this.CurrentStructure.Id.Value.ToString());
        param.AddParam("student_id", "", this.User.Id.Value.ToString());
        param.AddParam("filepath", "", ResolveClientUrl(this.CurrentStructure.LocationVirtual));

        if (QtiTestPage != null)
          param.AddParam("qti_testpage", "", QtiTestPage);
        if (QtiItemPage != null)
          param.AddParam("qti_itempage", "", QtiItemPage);

        // The transform writes straight to the page writer during render, so no child controls are
        // created.
        transformer.Transform(originalDoc, param, output);
      }
    }

    /// <summary>
    /// Registers the client scripts the moment before the
    /// control is rendered to the page
    /// </summary>
    /// <param name="e">
    /// The <see cref="T:System.EventArgs">EventArgs</see> object that contains the
    /// event data.
    /// </param>
    protected override void OnPreRender(EventArgs e)
    {
      Assembly thisExe = Assembly.GetExecutingAssembly();
      // Unlike LaunchSco, all three scripts are registered whether or not a user is set, because
      // output needs a user anyway.
      if (thisExe.GetManifestResourceInfo(LmsScriptResourceName) != null)
      {
        this.Page.ClientScript.RegisterClientScriptInclude(
          LmsScriptResourceName,
          this.Page.ClientScript.GetWebResourceUrl(
            this.GetType(), LmsScriptResourceName));
      }
      if (thisExe.GetManifestResourceInfo(VleScriptResourceName) != null)
      {
        this.Page.ClientScript.RegisterClientScriptInclude(
          VleScriptResourceName,
          this.Page.ClientScript.GetWebResourceUrl(
            this.GetType(), VleScriptResourceName));
      }

      if (thisExe.GetManifestResourceInfo(JsonScriptResourceName) != null)
      {
        this.Page.ClientScript.RegisterClientScriptInclude(
          JsonScriptResourceName,
          this.Page.ClientScript.GetWebResourceUrl(
            this.GetType(), JsonScriptResourceName));
      }

      base.OnPreRender(e);
    }
    #endregion Render methods
  }
}
