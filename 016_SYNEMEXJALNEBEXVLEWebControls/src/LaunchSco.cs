using System;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Reflection;
using System.Xml.Xsl;

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
  /// <summary>
  /// This class is used to control the launching of an sco (ims component)
  /// each course has an imsmanifest that lists all the components and
  /// the urls the component they map to; the structure holding the sco is
  /// transformed into markup for the page.
  /// </summary>
  [ToolboxData("<{0}:LaunchSco runat=\"server\" />")]
  public class LaunchSco : CompositeControl
  {
    #region constants
    /// <summary>
    /// the path to the js file that defines the handling of the swf file and
    /// any reporting to the lms
    /// </summary>
    private const string LmsScriptResourceName =
      "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.LMS.js";
    /// <summary>
    /// the path to the js file that defines the handling of the swf file and
    /// any reporting to the lms
    /// </summary>
    private const string VleScriptResourceName =
      "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.VLE.js";
    /// <summary>
    /// the path to the js file used when no user is present
    /// </summary>
    private const string VleAnonScriptResourceName =
      "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.VLEanon.js";

    /// <summary>
    /// the path to the xsl file that transforms the manifest for a single sco
    /// </summary>
    private const string ImsManifestXslResourceName =
      "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.imsmanifest-single.xsl";

    /// <summary>
    /// the path to the xsl file that transforms the manifest for a single
    /// sco that plays automatically
    /// </summary>
    private const string ImsManifestXslAutoPlayResourceName =
      "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.imsmanifest-single-autoplay.xsl";

    /// <summary>
    /// the path to the json library script file
    /// </summary>
    private const string JsonScriptResourceName = "SYNEMEX.JALNEBEX.VLE.WebControls.Resources.json2-min.js";

    #endregion constants

    #region private instance variables

    /// <summary>
    /// The structure to launch
    /// </summary>
    private SYNEMEX.JALNEBEX.VLE.Domain.Structure _currentStructure;

    #endregion private instance variables

    #region public properties

    /// <summary>
    /// Gets or sets the user id if one is present; if it is then scrore is recorded
    /// if not then it is assumed that the sco is being browsed and score is asumed
    /// to be of no interest
    /// </summary>
    /// <value>
    /// User id in guid format
    /// </value>
    [System.ComponentModel.Localizable(false)]
    [System.ComponentModel.Bindable(true)]
    public Guid? UserId { get; set; }

    /// <summary>
    /// Gets or sets the sco id to launch
    /// </summary>
    /// <value>
    /// The ims sco (component) id that in the imsmanifest, in string
    /// format to allow flexibility for the url on the page
    /// </value>
    [System.ComponentModel.Localizable(false)]
    [System.ComponentModel.Bindable(true)]
    public string ScoId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether auto play.
    /// </summary>
    /// <value>
    /// A value indicating whether auto play.
    /// </value>
    [System.ComponentModel.Bindable(true), System.ComponentModel.Localizable(false)]
    public bool AutoPlay { get; set; }
    #endregion public properties

    #region internal properties

    /// <summary>
    /// Gets the current structure; it is looked up by the sco
    /// using {ScoId}
    /// </summary>
    internal SYNEMEX.JALNEBEX.VLE.Domain.Structure CurrentStructure
    {
      // The structure is looked up once from ScoId and cached for the life of the control; an
      // empty ScoId leaves it null, and CreateChildControls then fails when it reads the
      // structure's Id.
      get
      {
        if (this._currentStructure == null)
        {
          if (!string.IsNullOrEmpty(this.ScoId))
            this._currentStructure =
              SYNEMEX.JALNEBEX.VLE.Domain.Structure.GetBySco(this.ScoId);
        }
        return this._currentStructure;
      }
    }

    #endregion internal properties

    #region Render methods

    /// <summary>
    /// Renders the contents of the control
    /// </summary>
    /// <param name="writer"> The writer to receive the output </param>
    protected override void Render(HtmlTextWriter writer)
    {
      // Only the contents are written, so no outer span or div tag wraps the transformed markup.
      this.RenderContents(writer);
    }

    /// <summary>
    /// Transforms the manifest of the current structure and adds the
    /// result to the control as a literal
    /// </summary>
    protected override void CreateChildControls()
    {
      // The stylesheets are embedded resources of this assembly, so names must match the full
      // resource path including the namespace and folder.
      Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();

      XslCompiledTransform transformer = new XslCompiledTransform();
      Stream stream;
      XmlDocument doc;
      // AutoPlay only selects which stylesheet is loaded; the parameters passed to it are the same
      // either way.
      if (AutoPlay)
      {
        // If the resource is missing the transformer stays unloaded and the Transform call below
        // throws, so the stylesheet must be embedded for the control to render.
        if (thisExe.GetManifestResourceInfo(
          ImsManifestXslAutoPlayResourceName) != null)
        {
          stream = thisExe.GetManifestResourceStream(
            ImsManifestXslAutoPlayResourceName);
          try
          {
            // Whitespace is kept here, unlike the manifest control, so text nodes in the single
            // sco stylesheet reach the output unchanged.
            doc = new XmlDocument { PreserveWhitespace = true };
            if (stream != null)
              doc.Load(stream);
            // The load runs inside try so the resource stream is disposed even when the stylesheet
            // fails to compile.
            transformer.Load(doc);
          }
          finally
          {
            if (stream != null)
              stream.Dispose();
          }
        }
      }
      else
      {
        if (thisExe.GetManifestResourceInfo(ImsManifestXslResourceName) != null)
        {
          stream = thisExe.GetManifestResourceStream(
            ImsManifestXslResourceName);
          try
          {
            doc = new XmlDocument { PreserveWhitespace = true };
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
      }
      // put the appropriate arguments onto the page
      XsltArgumentList args = new XsltArgumentList();
      // CurrentStructure must be non-null with an Id; a missing or unknown sco throws here.
      args.AddParam(
        "structure_id", "", this.CurrentStructure.Id.Value.ToString());
      // Without a user a fixed placeholder student id is passed, which matches the anonymous
      // script registered in OnPreRender.
      if (this.UserId.HasValue)
        args.AddParam("student_id", "", this.UserId.Value.ToString());
      else
        args.AddParam("student_id", "", "testuserid");
            // The virtual location is resolved relative to this control so the stylesheet can
            // build links that work from the page.
            args.AddParam("filepath", "", this.ResolveClientUrl(this.CurrentStructure.LocationVirtual));
            args.AddParam("itemId", "", this.ScoId);
      // send a memory stream to hold the results
      using (MemoryStream strm = new MemoryStream())
      {
        // The result is buffered in memory so it can be added as a literal child control rather
        // than written during render.
        transformer.Transform(CurrentStructure.Manifest, args, strm);

        // The position is reset to the start before reading; without it ReadToEnd would return an
        // empty string.
        strm.Position = 0;
        strm.Flush();
        var sr = new StreamReader(strm);
        var lit = new Literal();
        // The literal is added before its text is set; either order gives the same rendered
        // output.
        Controls.Add(lit);
        lit.Text = sr.ReadToEnd();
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
      // Script registration uses the resource name as the key, so several controls on one page
      // register each script once.
      Assembly thisExe = Assembly.GetExecutingAssembly();
      if (thisExe.GetManifestResourceInfo(LmsScriptResourceName) != null)
      {
        this.Page.ClientScript.RegisterClientScriptInclude(
          LmsScriptResourceName,
          this.Page.ClientScript.GetWebResourceUrl(
            this.GetType(), LmsScriptResourceName));
      }

      // A known user gets the reporting script and the JSON library; otherwise only the anonymous
      // script is included, so scores are not reported.
      if (this.UserId.HasValue)
      {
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
      }
      else
      {
        if (thisExe.GetManifestResourceInfo(VleAnonScriptResourceName) != null)
        {
          this.Page.ClientScript.RegisterClientScriptInclude(
            VleAnonScriptResourceName,
            this.Page.ClientScript.GetWebResourceUrl(
              this.GetType(), VleAnonScriptResourceName));
        }
      }
      // call baseclass
      base.OnPreRender(e);
    }

    #endregion Render methods
  }
}
