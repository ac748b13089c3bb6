using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;


namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
  /// <summary>
  /// Add form element, used for adding a new structures to the database
  /// </summary>
  [
  ParseChildren(true),
  DefaultProperty("Text")
  ]
  [ToolboxData("<{0}:AdminAdd runat=\"server\" />")]
  public class AdminAdd : AdminEditBase
  {
    /// <summary>
    /// If Set the structure (2nd structure) is added to this one
    /// </summary>
    [Bindable(true),
    Category("Appearance"),
    Localizable(false)]
    public Guid? ParentId {
      // Null means the new structure is saved at top level.
      get {
          return (Guid?) ViewState["ParentId"];
      }
      set {
        ViewState["ParentId"] = value;
      }
    }


    private bool _addContainers;

    /// <summary>
    /// Adds the option to add a container level using the control
    /// </summary>
    [Localizable(false),
    Bindable(true),
    Category("Appearance")]
    public bool AllowContainers {
      get => _addContainers;
      set => _addContainers = value;
    }


    /// <summary>
    /// Key object for this control's Events list, so handlers survive without a backing delegate
    /// field.
    /// </summary>
    private static readonly object StructureAddedEvent = new object();

    /// <summary>
    /// Raises the adding to the database of a new structure, typically used to add the new structure to a parent
    /// </summary>
    protected virtual void OnStructureAdded(VleEventArgs args)
    {
      var handler = (EventHandler<VleEventArgs>)Events[StructureAddedEvent];
      if(handler != null)
        handler(this, args);
    }

    public event EventHandler<VleEventArgs> StructureAdded
    {
      add { Events.AddHandler(StructureAddedEvent, value); }
      remove { Events.RemoveHandler(StructureAddedEvent, value); }
    }


    protected void RadioButtonEditChoiceSelectedIndexChanged(object sender, EventArgs e)
    {
      var rblEditChoice = (RadioButtonList)sender;
      // Any value other than "learning" shows the container panel.
      if (rblEditChoice.SelectedValue=="learning")
      {
        FindControl("pnlLearning").Visible = true;
        FindControl("pnlContainer").Visible = false;
      }
      else
      {
        FindControl("pnlLearning").Visible = false;
        FindControl("pnlContainer").Visible = true;
      }
    }

    protected void ButtonClicked(object sender, CommandEventArgs e)
    {
      switch (e.CommandName)
      {
        // Reads the fields built by AddLearning; the template containers are used when the
        // templates are set, otherwise the plain textboxes, which may be absent.
        case "Add":
          var structure = new Structure {
            Name = ((TextBox) FindControl("txtName")).Text,
            Parent = ParentId,
              HasManifest = true
          };
          if (ShortDescriptionTemplate != null) {
            structure.ShortDescription = ShortDescriptionContainer.GetText();
          }
          else {
            var txtShortDescription = (TextBox) FindControl("txtShortDescription");
            if (txtShortDescription != null) {
              structure.ShortDescription = txtShortDescription.Text;
            }
          }
          if (DescriptionTemplate != null)
            structure.Description = DescriptionContainer.GetText();
          else {
            var txtDescription = (TextBox) FindControl("txtDescription");
            if (txtDescription != null)
              structure.Description = txtDescription.Text;
          }
          
          // The structure is saved before StructureAdded fires, so handlers see a stored record
          // with its Id.
          structure.Save();
          var args = new VleEventArgs {
            Structure = structure
          };
          OnStructureAdded(args);
          // The redirect happens only when Save assigned an Id; otherwise the page stays as it is.
          if (structure.Id.HasValue) {
            // Appends id with "&" when FilesLink already has a query string, else "?";
            // "Files.aspx" gives "Files.aspx?id=<guid>".
            var url = string.Format(
              "{0}{1}id={2}", 
              FilesLink, 
              FilesLink.Contains("?") ? "&" : "?",
              structure.Id.Value
            );
            // The authoring link replaces the files link only when it is set and option "1" was
            // chosen.
            if (!String.IsNullOrEmpty(CompendleLink)) {
              var rblCompendle = (RadioButtonList)FindControl("rblCompendle");
              if (rblCompendle != null && rblCompendle.SelectedValue == "1") // 1 = compendle
                url = string.Format(
                  "{0}{1}id={2}", CompendleLink, 
                  CompendleLink.Contains("?") ? "&" : "?", 
                  structure.Id.Value
                );
            }
            HttpContext.Current.Response.Redirect(url);
          }
          break;
        // Containers are saved without a manifest, which also lets CreateTree in AdminAssignUser
        // descend into their children.
        case "AddParent":
          var structureParent = new Structure {
            Name = ((TextBox) FindControl("txtNameParent")).Text,
            Parent = ParentId,
            HasManifest = false
          };
          structureParent.Save();
          HttpContext.Current.Response.Redirect(ListLink);
          break;
        case "Cancel":
          HttpContext.Current.Response.Redirect(ListLink);
          break;
      }
    }

    public AdminAdd() {
       Text = "Choose to add either learning or a container for learning:";
       // An empty CompendleLink hides the upload-or-authoring choice in AddLearning.
       CompendleLink = string.Empty;
       AllowContainers = true;
    }

    protected override void CreateChildControls()
    {
      // Clearing first lets the control tree be rebuilt without keeping stale children.
      Controls.Clear();
      // add the description (a paragraph tag with text)
      var paragraph = new HtmlGenericControl("p") {
          InnerHtml = Text
      };
      Controls.Add(paragraph);

      // Add an ordered list to make it look like the CMS system
      // one list element children for each controls pair (asp label and control)
      HtmlGenericControl ol;
      HtmlGenericControl li;
      RadioButtonList rblEditChoice;

      // The radio list and hidden container panel exist only when containers are allowed; without
      // them only the learning panel is built.
      if (AllowContainers)
      {
        ol = FormControlExtensions.TextEntryOrderedList(Controls);
        li = new HtmlGenericControl("li");
        ol.Controls.Add(li);

        // the choice to add either learning or a container for learning
        rblEditChoice = new RadioButtonList();
        li.Controls.Add(rblEditChoice);
        rblEditChoice.RepeatLayout = RepeatLayout.Flow;
        rblEditChoice.RepeatColumns = 2;
        rblEditChoice.RepeatDirection = RepeatDirection.Horizontal;
        // Each choice posts back so the panel visibility switch runs on the server.
        rblEditChoice.AutoPostBack = true;
        rblEditChoice.SelectedIndexChanged += RadioButtonEditChoiceSelectedIndexChanged;
        rblEditChoice.Items.Add(new ListItem("Learning", "learning"));
        rblEditChoice.Items.Add(new ListItem("Container", "parent"));
        rblEditChoice.SelectedValue = "learning";
        // The container panel is added before the learning panel and starts hidden.
        AddContainer(Controls);
      }

      AddLearning(Controls);
    }

    /// <summary>
    /// Adds a controls used for adding the learning, this behaves differently depending on CompendleLink
    /// if it's empty string just the default learning controls are added, if there is a compendle link
    /// just the default plus another control that allows users to create either a new unit with compendle
    /// or upoad some files.  Also a button is added to confirm.
    /// </summary>
    /// <param name="controls"></param>
    private void AddLearning(ControlCollection controls) {
      var pnlLearning = new Panel();
      controls.Add(pnlLearning);
      pnlLearning.ID = "pnlLearning";

      var ol = FormControlExtensions.TextEntryOrderedList(pnlLearning.Controls);
      // "txtName" must match the ID ButtonClicked reads and the validator in AddButtonGroup
      // targets.
      AddTitleControls(ol.Controls, "txtName", string.Empty);
      AddShortDescriptionControls(ol.Controls, string.Empty);
      AddDescriptionControls(ol.Controls, string.Empty);

      AddInnerControls(ol.Controls);

      if (!String.IsNullOrEmpty(CompendleLink))
      {
        AddUploadOrCompendle(ol.Controls);
      }
      AddButtonGroup(pnlLearning.Controls, "Add");
    }

    private static void AddUploadOrCompendle(ControlCollection controls) {
      
      var li = new HtmlGenericControl("li");
      controls.Add(li);

      var lblName = new Label();
      li.Controls.Add(lblName);

      lblName.AssociatedControlID = "rblCompendle";
      lblName.CssClass = "desc";
      lblName.Text = @"Upload or Compendle<sup>&reg;</sup>";

      var rblCompendle = new RadioButtonList();
      li.Controls.Add(rblCompendle);

      rblCompendle.RepeatLayout = RepeatLayout.Flow;
      rblCompendle.ID = "rblCompendle";
      rblCompendle.Items.Add(new ListItem("Upload files or zip", "0"));
      rblCompendle.Items.Add(new ListItem(@"Compendle<sup>&reg;</sup>", "1"));
      // Defaults to file upload, so the authoring redirect needs an explicit choice.
      rblCompendle.SelectedValue = "0";

      li.Controls.AddInstructions(@"Do you want to upload files or use Compendle<sup>&reg;</sup> to create some e-learning?");
    }


    /// <summary>
    /// Adds the container controls
    /// </summary>
    /// <param name="controls"></param>
    private void AddContainer(ControlCollection controls) {
      var pnlContainer = new Panel();
      controls.Add(pnlContainer);
      pnlContainer.Visible = false;
      pnlContainer.ID = "pnlContainer";

      var p = new HtmlGenericControl("p") { InnerText = "Give a name for this e-learning container." };
      pnlContainer.Controls.Add(p);
      var ol = FormControlExtensions.TextEntryOrderedList(pnlContainer.Controls);
      // A distinct ID keeps the container title apart from the learning title; ButtonClicked reads
      // it for "AddParent".
      AddTitleControls(ol.Controls, "txtNameParent", string.Empty);
      AddButtonGroup(pnlContainer.Controls, "AddParent");
    }


    private void AddButtonGroup(ControlCollection controls, string action) {
      var p = controls.CreateButtonParagraph();
      var buttonEvents = new CommandEventHandler(ButtonClicked);
      p.Controls.AddButton("Add", action, buttonEvents, true);
      p.Controls.AddButton("Cancel", "Cancel", buttonEvents, false);
      // Always validates "txtName", even in the container panel's button group.
      var revTitle = new RegularExpressionValidator
      {
        ValidationExpression = TitleValidationRegex,
        ControlToValidate = "txtName",
        CssClass = "error",
        ID = "revTitle" + action,
        Display = ValidatorDisplay.Dynamic,
        Text = TitleValidationError
      };
      // Each group adds its own validator, named "revTitle" plus the group's action, so the IDs
      // differ within this naming container; the check for "revTitle" never finds one.
      if (p.FindControl("revTitle") == null) { p.Controls.Add(revTitle); }
    }

    /// <summary>
    /// Renders only the children, so no wrapping span tag is written.
    /// </summary>
    protected override void Render(HtmlTextWriter writer) {
      RenderContents(writer);
    }
  }
}
