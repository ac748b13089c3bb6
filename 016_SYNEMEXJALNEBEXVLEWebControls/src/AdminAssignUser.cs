using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYNEMEX.JALNEBEX.VLE.Domain;
using UserDomain = SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
  [DefaultProperty("Text"),
  ToolboxData("<{0}:AdminAssignUser runat=\"server\">")]
  public class AdminAssignUser : GenericTextControl
  {
    /// <summary>
    /// Prefix for checkbox IDs, which cannot start with a digit, and a Guid string can.
    /// </summary>
    private const char CheckBoxIdPrefix = 'c';

    /// <summary>
    /// Text to display on the cancel button
    /// </summary>
    [Bindable(true),
    Localizable(true),
    Category("Appearance")]
    public string CancelText {
      get; set;
    }


    /// <summary>
    /// The link to go to after a cancel
    /// </summary>
    [Bindable(true),
    Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor)),
    Category("Appearance"),
    Localizable(false),
    UrlProperty("*.aspx")]
    public string CancelLink
    {
      get;
      set;
    }


    /// <summary>
    /// ID of the user we're editing
    /// </summary>
    [Bindable(true),
    Localizable(false)]
    public Guid? UserId {
      get {
        return ViewState["UserId"] as Guid?;
      }
      set {
        ViewState["UserId"] = value;
      }
    }


    public AdminAssignUser() {
      CancelText = "Cancel";
      CancelLink = "default.aspx";
    }

    protected override void CreateChildControls()
    {
      Controls.Clear();

      // just in case
      if (!String.IsNullOrEmpty(Text)) {
        var p = new HtmlGenericControl("p") { InnerHtml = Text };
        Controls.Add(p);
      }

      // The tree is built only when UserId is set; otherwise just the buttons appear.
      List<Structure> structures = Structure.GetTopLevel();
      if (UserId != null)
      {
        UserDomain.User user = UserDomain.User.GetById((Guid)UserId);
        CreateTree(structures, Controls, user);
      }

      Controls.AddButton("Assign", "Assign", ButtonClick, true);
      Controls.AddButton(CancelText, "Cancel", ButtonClick, false);
    }

    /// <summary>
    /// Creates a nested list tree to represent all the structures, adding a checkbox to each
    /// uses recursive calls to add the lists containing trees for the child structures
    /// </summary>
    /// <param name="structures"></param>
    /// <param name="controls"></param>
    /// <param name="user"></param>
    private static void CreateTree(IEnumerable<Structure> structures, ControlCollection controls, UserDomain.User user) {
      var treeOl = new HtmlGenericControl("ul");
      treeOl.Attributes.Add("class","nestedTree");
      controls.Add(treeOl);
      foreach (var s in structures)
      {
        var li = new HtmlGenericControl("li");
        treeOl.Controls.Add(li);
        CreateItem(s, li.Controls, user);
        // Only structures without a manifest have their children shown, so learning items are
        // leaves.
        if (!s.HasManifest && s.Children.Count > 0)
          CreateTree(s.Children, li.Controls, user);
      }
    }

    private static void CreateItem(Structure structure, ControlCollection controls, UserDomain.User user)
    {
      var check = new CheckBox();
      controls.Add(check);
      // Ticked only for direct assignment, so assignment reached through a parent does not tick
      // the box.
      check.Checked = structure.UserIsDirectlyAssigned(user);
      check.Text = HttpUtility.HtmlEncode(structure.Name);
      // Structures without an Id get a checkbox with no set ID, which GetCheckedItems cannot find.
      if (structure.Id != null)
        check.ID = CheckBoxIdPrefix + structure.Id.Value.ToString();
    }

    protected void ButtonClick(object sender, CommandEventArgs e)
      {
        switch (e.CommandName) {
          case "Assign":
            // assign the user based on the checked checkboxes
            if (UserId != null)
            {
              var user = UserDomain.User.GetById((Guid)UserId);
              // Walks every structure and its children, including those not drawn in the tree;
              // missing checkboxes are skipped.
              var checkedItems = GetCheckedItems(Structure.GetTopLevel());
              Structure.AssignUser(checkedItems, user);
            }
            // Rebuilds the tree so the ticks reflect the assignments just saved.
            RecreateChildControls();
            
            break;
          case "Cancel":
            // With no UserId the URL ends in "id=" with an empty value.
            string cancelUrl = CancelLink + (CancelLink.Contains("?") ? "&" : "?") + "id=" + UserId;
            HttpContext.Current.Response.Redirect(cancelUrl);
            break;
        }
      }

      /// <summary>
      /// Recursively searches the structures and their children for the matching checkboxes and looks at the checked 
      /// property to determine what to return
      /// </summary>
      /// <param name="structures"></param>
      /// <returns></returns>
      private IEnumerable<Guid> GetCheckedItems(IEnumerable<Structure> structures)
      {
        var checkedItems = new List<Guid>();
        foreach (var structure in structures)
        {
          if (structure.Id != null)
          {
            var check = FindControl(CheckBoxIdPrefix + structure.Id.Value.ToString()) as CheckBox;
            if (check != null) 
              if (check.Checked) 
                checkedItems.Add(structure.Id.Value);
          }
          if (structure.Children.Count > 0) checkedItems.AddRange(GetCheckedItems(structure.Children));
        }
        // Distinct drops any Id found more than once while walking the structures.
        return checkedItems.Distinct().ToList();
      }

      protected override void Render(HtmlTextWriter writer) {
        RenderContents(writer);
    }
  }
}
