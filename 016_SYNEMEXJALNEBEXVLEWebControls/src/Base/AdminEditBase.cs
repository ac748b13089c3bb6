/*
 * Supplies the shared form pieces for the structure add and edit controls: each Add helper builds
 * an li holding a label, an input and instructions inside the list a descendant passes in while
 * building its child controls. Optional templates replace the default short description,
 * description and inner inputs. The two description containers are created once and kept in
 * protected fields so a descendant can read their text on postback, while the default text boxes
 * are found by their fixed IDs. Static regex and message strings feed the validators built here
 * and in descendants.
 */
using System.ComponentModel;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Templates;


namespace SYNEMEX.JALNEBEX.VLE.WebControls.Base
{
  /// <summary>
  /// The base edit class, defines some properties and methods for edit controls (see AdminAdd and AdminEdit)
  /// </summary>
  public abstract class AdminEditBase : GenericTextControl
  {

    /// <summary>
    /// Null until AddInnerControls runs with a template set; each such call replaces it with a new
    /// Control holding a fresh copy of the template.
    /// </summary>
    protected Control InnerControlsContainer;
    /// <summary>
    /// Created by AddDescriptionControls only when DescriptionTemplate is set, then reused on later
    /// calls so the template is instantiated once per control instance.
    /// </summary>
    protected DescriptionContainer DescriptionContainer;
    protected ShortDescriptionContainer ShortDescriptionContainer;
    private ITemplate _descriptionTemplate;
    private ITemplate _shortDescriptionTemplate;
    private ITemplate _innerControls;
    /// <summary>
    /// CompendleLink gets no default here, so it stays null unless a descendant or markup sets it.
    /// </summary>
    private string _compendleLink;
    private string _filesLink;
    private string _listLink;

    // regex used for validation
    public static string TitleValidationRegex = @"^[\s,;\?\!\:\.\(\)\{\}\*\~a-zA-Z0-9" + AllowedCharacters + @"'_-]+";
    /// <summary>
    /// These static initializers read AllowedCharacters once, when the type is initialized.
    /// RegularExpressionValidator needs a match covering the whole value and treats an empty value
    /// as valid, so a missing $ or ^ lets no extra characters through; "Intro (part 1)" passes,
    /// being only letters, digits, spaces and parentheses.
    /// </summary>
    public static string TitleValidationError = @"There's a problem with the title - special characters permitted: , - _ ' ? ! ; : . ( ){ } " + AllowedCharacters;

    public static string FieldValidationRegex = @"[\s,;\.\?\!\(\)\*\:a-zA-Z0-9" + AllowedCharacters + @"'_-]+";
    public static string FieldValidatorWarningMessage = @"Warning: only letters, numbers and these characters are permitted: - _ ' ? ! . , ( ) * ; : " + AllowedCharacters;

    /// <summary>
    /// Handles the construction of the DescriptionContainer
    /// </summary>
    [TemplateContainer(typeof(DescriptionContainer)),
    Description("Container for the description boxes"),
    DefaultValue(null),
    PersistenceMode(PersistenceMode.InnerProperty),
    Browsable(false)]
    public ITemplate DescriptionTemplate {
      get => _descriptionTemplate;
      set => _descriptionTemplate = value;
    }


    /// <summary>
    /// Handles the construction of the ShortDescriptionContainer
    /// </summary>
    [DefaultValue(null),
    PersistenceMode(PersistenceMode.InnerProperty),
    TemplateContainer(typeof(ShortDescriptionContainer)),
    Description("Container for the short description boxes"),
    Browsable(false)]
    public ITemplate ShortDescriptionTemplate {
      get => _shortDescriptionTemplate;
      set => _shortDescriptionTemplate = value;
    }


    [TemplateContainer(typeof(NamingContainerControl)),
    Description("Container for inner controls"),
    Browsable(false),
    DefaultValue(null),
    PersistenceMode(PersistenceMode.InnerProperty)]
    public ITemplate InnerControls {
      get => _innerControls;
      set => _innerControls = value;
    }


    /// <summary>
    /// The Link to the Compendle Edit page
    /// </summary>
    [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor)),
    Bindable(true),
    Category("Appearance"),
    Localizable(false),
    Description("Link to the Compendle edit page, no link means there isn't a page"),
    UrlProperty("*.aspx")]
    public string CompendleLink {
      get => _compendleLink;
      set => _compendleLink = value;
    }


    /// <summary>
    /// The Link to the file manager page
    /// </summary>
    [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor)),
    Bindable(true),
    Category("Appearance"),
    Localizable(false),
    UrlProperty("*.aspx"),
    Description("Link to the file manager page, defaults to files.aspx")]
    public string FilesLink {
      get => _filesLink;
      set => _filesLink = value;
    }

    /// <summary>
    /// The Link to the list of structures page
    /// </summary>
    [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor)),
    Bindable(true),
    Category("Appearance"),
    Localizable(false),
    UrlProperty("*.aspx"),
    Description("Link to the list of structures to choose another to edit, defaults to default.aspx")]
    public string ListLink {
      get => _listLink;
      set => _listLink = value;
    }


    /// <summary>
    /// Rebuilt on each read: Aggregate starts from an empty string and appends each key plus a
    /// space, so keys x and y give "x y "; inside the character classes the spaces change nothing,
    /// as \s already allows whitespace.
    /// </summary>
    public static string AllowedCharacters {
      get { return CharacterReplacement.AllowedCharDict.Aggregate(string.Empty, (current, kv) => current + kv.Key+' '); }
    }

    /// <summary>
    /// These run before a descendant's constructor and before markup attributes are applied, so
    /// either can replace them.
    /// </summary>
    protected AdminEditBase() {
      FilesLink = "Files.aspx";
      ListLink = "Default.aspx";
    }

    protected void AddInnerControls(ControlCollection controls)
    {
      // Without a template nothing is added and InnerControlsContainer keeps its previous value.
      if (InnerControls == null) return;
      InnerControlsContainer = new Control();
      // A plain Control is not a naming container, so the template's controls share the IDs scope
      // of the surrounding form.
      InnerControls.InstantiateIn(InnerControlsContainer);
      controls.Add(InnerControlsContainer);
    }


    /// <summary>
    /// Used by classes that descend from AdminEditBase to create the correct titles, validation, controls of the default Title entry section (used by both AdminAdd and AdminEdit)
    /// </summary>
    /// <param name="controls"></param>
    /// <param name="name"></param>
    /// <param name="data"></param>
    protected static void AddTitleControls(ControlCollection controls, string name, string data)
    {
      var li = new HtmlGenericControl("li");
      // The li is attached first so the FindControl check below can reach the enclosing naming
      // container.
      controls.Add(li);

      var lblName = new Label
      {
        AssociatedControlID = name
      };
      li.Controls.Add(lblName);


      var titleLabel = new Literal
      {
        Text = "<strong>Title</strong>"
      };
      lblName.Controls.Add(titleLabel);

      lblName.AddRequiredToLabel(name);
      li.Controls.AddLineBreak();

      // MaxLength renders as the input's maxlength attribute; the validator's pattern sets no
      // upper length.
      var txtName = new TextBox
      {
        CssClass = "field text large",
        MaxLength = 255,
        ID = name,
        Text = data
      };
      var regexTitle = new RegularExpressionValidator
      {
        ValidationExpression = TitleValidationRegex,
        ControlToValidate = name,
        CssClass = "error",
        ID = "revTitle",
        Display = ValidatorDisplay.Dynamic,
        Text = FieldValidatorWarningMessage,
      };
      li.Controls.Add(txtName);
      // FindControl on the li, which is not a naming container, searches the enclosing one, so
      // only the first call within a naming container adds a "revTitle" validator; later calls,
      // even for another text box name, add none.
      if (li.FindControl("revTitle") == null) { li.Controls.Add(regexTitle); }
      li.Controls.AddInstructions("Edit the name of the e-learning");
    }


    /// <summary>
    /// Used by classes that descend from AdminEditBase to create the correct controls for the short description entry section (used by both AdminAdd and AdminEdit)
    /// </summary>
    /// <param name="controls"></param>
    /// <param name="data"></param>
    protected void AddShortDescriptionControls(ControlCollection controls, string data)
    {
      var li = new HtmlGenericControl("li");
      controls.Add(li);

      if (ShortDescriptionTemplate != null)
      {
        // Only the first call's data seeds the container; later calls reuse it and ignore data,
        // and adding it to a new li moves it from its old parent.
        if (ShortDescriptionContainer == null)
        {
          ShortDescriptionContainer = new ShortDescriptionContainer(data);
          ShortDescriptionTemplate.InstantiateIn(ShortDescriptionContainer);
        }

        li.Controls.Add(ShortDescriptionContainer);
      }
      else
      {
        var lblShortDesc = new Label();
        li.Controls.Add(lblShortDesc);

        lblShortDesc.AssociatedControlID = "txtShortDescription";
        lblShortDesc.Text = "Short Description";

        // Label.Text is not HTML-encoded, so the entities render as spaces around a dash.
        li.Controls.Add(new Label { Text = "&nbsp;-&nbsp;" });

        var lblShortDescLength = new Label() {
          ID = "lblShortDescLength"
        };

        li.Controls.Add(lblShortDescLength);

        li.Controls.AddLineBreak();

        var txtUnitShortDescription = new TextBox
        {
          TextMode = TextBoxMode.MultiLine,
          Rows = 5,
          Columns = 60,
          ID = "txtShortDescription",
          Text = data
        };

        li.Controls.Add(txtUnitShortDescription);

        // Both ClientIDs are read only after their controls are in the tree, since the ID depends
        // on the naming containers above. The type and key pair registers the script once per
        // page, and the if-guard skips it when the maxlength plugin is absent; the 500-character
        // limit exists only in this script.
        Page.ClientScript.RegisterStartupScript(
            GetType(),
            "shortDescLength",
            "if($('#" + txtUnitShortDescription.ClientID + "').maxlength){"+
              "$('#" + txtUnitShortDescription.ClientID + "').maxlength({" +
                "max: " + 500 + "," +
                "showFeedback: true, " +
                "feedbackTarget: '#" + lblShortDescLength.ClientID + "'" +
              "});" +
            "}",
            true
        );
      }

      li.Controls.AddInstructions("Edit the short description of this learning.  This will be used in place of the full description in certain lists");
    }

    /// <summary>
    /// Used by classes that descend from AdminEditBase to create the correct controls for the description entry section (used by both AdminAdd and AdminEdit)
    /// </summary>
    /// <param name="controls"></param>
    /// <param name="data"></param>
    protected void AddDescriptionControls(ControlCollection controls, string data)
    {
      var li = new HtmlGenericControl("li");
      controls.Add(li);
      if (DescriptionTemplate != null)
      {
        // As with the short description, the container is filled once and the first data wins.
        if (DescriptionContainer == null)
        {
          DescriptionContainer = new DescriptionContainer(data);
          DescriptionTemplate.InstantiateIn(DescriptionContainer);
        }
        li.Controls.Add(DescriptionContainer);
      }
      else
      {
        var lblUnitDesc = new Label();
        li.Controls.Add(lblUnitDesc);
        lblUnitDesc.AssociatedControlID = "txtDescription";
        lblUnitDesc.Text = "Description";
        li.Controls.AddLineBreak();

        var txtUnitDescription = new TextBox
        {
          TextMode = TextBoxMode.MultiLine,
          Rows = 10,
          Columns = 60,
          ID = "txtDescription",
          Text = data
        };
        li.Controls.Add(txtUnitDescription);
      }

      li.Controls.AddInstructions("Edit the description of this e-learning");
    }
  }
}
