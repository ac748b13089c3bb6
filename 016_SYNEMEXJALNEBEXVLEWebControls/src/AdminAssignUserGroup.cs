/*
 * Shows the structure hierarchy as nested checkbox lists for one user group and saves the ticked
 * set when Assign is pressed. CreateChildControls builds the tree from the top-level structures,
 * and each checkbox's ID is the structure's Guid. On Assign, GetCheckedItems walks the same
 * hierarchy, finds each checkbox by that ID, and adds the ancestors of every ticked structure. The
 * distinct list goes to Structure.AssignUserGroup and the controls are then rebuilt. UserGroupId
 * lives in view state so it survives postbacks, and Cancel redirects to CancelLink with the group
 * id appended.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI.Design;

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
    [ToolboxData("<{0}:AdminAssignUserGroup runat=\"server\">")]
    [DefaultProperty("Text")]
    public class AdminAssignUserGroup : SYNEMEX.JALNEBEX.VLE.WebControls.Base.GenericTextControl
    {
        private string _cancelText;

        [Localizable(true)]
        [Bindable(true)]
        [Category("Appearance")]
        public string CancelText
        {
            get { return _cancelText; }
            set { _cancelText = value; }
        }

        private string _cancelLink;

        [Category("Appearance")]
        [Localizable(false)]
        [Editor(typeof(UrlEditor), typeof(UITypeEditor)), UrlProperty("*.aspx")]
        [Bindable(true)]
        public string CancelLink
        {
            get { return _cancelLink; }
            set { _cancelLink = value; }
        }

        public AdminAssignUserGroup()
        {
            CancelText = "Cancel";
            CancelLink = "default.aspx";
        }

        [Localizable(false)]
        [Bindable(true)]
        public Guid UserGroupId
        {
            get
            {
                // Reading this before a value is set fails, because unboxing a missing view state
                // entry to Guid throws.
                return ((Guid)(this.ViewState["OrgId"]));
            }

            set
            {
                this.ViewState["OrgId"] = value;
            }
        }


        protected override void CreateChildControls()
        {
            // Clearing first stops the rebuild in ButtonClicked from adding a second tree and a
            // second pair of buttons.
            this.Controls.Clear();

            if (!String.IsNullOrEmpty(this.Text))
            {
                var textControl = new HtmlGenericControl("p") { InnerHtml = this.Text };
                this.Controls.Add(textControl);
            }

            var topLevelStructures = Structure.GetTopLevel();
            var userGroup = UserGroup.GetById(UserGroupId);
            CreateTree(topLevelStructures, this.Controls, userGroup);

            this.Controls.AddButton("Assign", "Assign", ButtonClicked, true);
            this.Controls.AddButton(CancelText, "Cancel", ButtonClicked, false);
        }

        private void CreateTree(IEnumerable<Structure> structures, ControlCollection controls, UserGroup userGroup)
        {
            var organisationList = new HtmlGenericControl("ul");
            organisationList.Attributes.Add("class", "nestedTree");
            controls.Add(organisationList);

            foreach (var structure in structures)
            {
                var itemControl = new HtmlGenericControl("li");
                organisationList.Controls.Add(itemControl);
                CreateItem(structure, itemControl.Controls, userGroup);
                // Children of a structure with a manifest get no checkboxes. GetCheckedItems still
                // walks them, but FindControl returns null for them and they are skipped.
                if (structure.HasManifest) continue;
                if (structure.Children.Count > 0) CreateTree(structure.Children, itemControl.Controls, userGroup);
            }
        }

        private void CreateItem(Structure structure, ControlCollection controls, UserGroup userGroup)
        {
            var checkBox = new CheckBox();
            controls.Add(checkBox);
            // The box is ticked only for a direct assignment, so a group that reaches this
            // structure some other way shows unticked here.
            checkBox.Checked = structure.UserGroupIsDirectlyAssigned(userGroup);
            // The name is encoded here because the checkbox writes its Text into the page as it
            // is.
            checkBox.Text = HttpUtility.HtmlEncode(structure.Name);
            // GetCheckedItems finds the box by this Guid string. A structure without an Id gets an
            // automatic ID, so its box can never be read back.
            if (structure.Id.HasValue) checkBox.ID = structure.Id.Value.ToString();
        }

        protected void ButtonClicked(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "Assign":
                    var structureIds = GetCheckedItems(Structure.GetTopLevel());
                    var userGroup = UserGroup.GetById(UserGroupId);
                    Structure.AssignUserGroup(structureIds, userGroup);
                    // Rebuilding makes the checkboxes show the assignments as they now stand after
                    // saving.
                    this.RecreateChildControls();
                    break;

                case "Cancel":
                    // For example, "default.aspx" becomes "default.aspx?id=<guid>", while
                    // "list.aspx?x=1" becomes "list.aspx?x=1&id=<guid>".
                    var fullPath = String.Format("{0}{1}id={2}", CancelLink, CancelLink.Contains("?") ? "&" : "?", this.UserGroupId);
                    HttpContext.Current.Response.Redirect(fullPath);
                    break;
            }
        }

        private List<Guid> GetCheckedItems(IEnumerable<Structure> structures)
        {
            var checkedStructures = new List<Guid>();
            foreach (var structure in structures)
            {
                if (structure.Id != null)
                {
                    // Relies on CreateItem having set the checkbox ID to the same Guid string; a
                    // structure with an Id but no matching checkbox makes this cast yield null and
                    // is skipped.
                    var checkbox = (CheckBox)this.FindControl(structure.Id.Value.ToString());
                    if (checkbox != null && checkbox.Checked)
                    {
                        checkedStructures.Add(structure.Id.Value);
                        // Ticking a nested structure also assigns every ancestor. If C's parent is
                        // B and B's parent is A, ticking C yields C, B and A.
                        checkedStructures.AddRange(AddParents(structure));
                    }
                }
                if (structure.Children.Count > 0) checkedStructures.AddRange(GetCheckedItems(structure.Children));
            }
            // Distinct drops repeats, such as an ancestor shared by two ticked children or a
            // parent that was also ticked itself.
            return checkedStructures.Distinct().ToList();
        }

        private static IEnumerable<Guid> AddParents(Structure structure)
        {
            var structuresToReturn = new List<Guid>();
            // The recursion ends at a structure with no Parent, after one GetById lookup per level
            // climbed.
            if (structure.Parent.HasValue)
            {
                var parentStructure = Structure.GetById(structure.Parent.Value);
                structuresToReturn.Add(structure.Parent.Value);
                structuresToReturn.AddRange(AddParents(parentStructure));

            }
            return structuresToReturn;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Only the contents are written, without whatever the base Render adds around them.
            this.RenderContents(writer);
        }
    }
}
