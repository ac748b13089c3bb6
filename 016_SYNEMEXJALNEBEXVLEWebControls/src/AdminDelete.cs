/*
 * Builds a delete-confirmation panel for one Structure whose ID is kept in view state. It shows a
 * prompt, the structure's name and Delete and Cancel buttons. The structure is looked up lazily
 * through CurrentStructure, which both child-control creation and the delete handler share. Both
 * buttons end by redirecting to CancelLink, and Delete first removes the structure.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web;

using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls.Base;

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
    [ToolboxData("<{0}:AdminDelete runat=\"server\" />")]
    [DefaultProperty("Text")]
    public class AdminDelete : GenericTextControl
    {
        /// <summary>
        /// Per-request cache filled by CurrentStructure; it is not stored in view state, so each
        /// postback looks the structure up again.
        /// </summary>
        Structure _currentStructure;
        [Bindable(true), Category("Appearance"), Localizable(true)]
        public string DeleteText { get; set; }

        [Bindable(true), Category("Appearance"), Localizable(true)]
        public string CancelText { get; set; }

        [Bindable(true), Category("Appearance"), Localizable(false)]
        [UrlProperty("*.aspx")]
        [Editor(typeof(UrlEditor), typeof(UITypeEditor))]
        public string CancelLink { get; set; }

        [Bindable(true), Category("Appearance"), Localizable(false)]
        public Guid? StructureId
        {
            get
            {
                // A missing key means no structure was chosen; otherwise the boxed Guid stored by
                // the setter is unboxed.
                if (ViewState["StructureId"] == null)
                    return null;
                else
                    return (Guid?)ViewState["StructureId"];
            }
            set
            {
                ViewState["StructureId"] = value;
            }
        }

        Structure CurrentStructure
        {
            get
            {
                // GetById runs only while the cache is empty and an ID is set.
                if (_currentStructure == null)
                    if (StructureId.HasValue)
                        _currentStructure = Structure.GetById(StructureId.Value);
                return _currentStructure;
            }
        }

        public AdminDelete()
            : base()
        {
            Text = "Are you sure you want to delete...";
            DeleteText = "Delete";
            CancelText = "Cancel";
            CancelLink = "default.aspx";
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            if (!string.IsNullOrEmpty(Text))
            {
                // Text goes in as InnerHtml, so any markup in it renders as HTML, unlike the name
                // below, which uses InnerText.
                HtmlGenericControl p = new HtmlGenericControl("p") { InnerHtml = Text };
                Controls.Add(p);
            }
            // With no structure, only the prompt is shown and no buttons exist, so nothing can be
            // deleted.
            if (CurrentStructure != null)
            {
                HtmlGenericControl div = new HtmlGenericControl("div");
                div.Attributes.Add("class", "structureName");
                div.InnerText = CurrentStructure.Name;
                Controls.Add(div);
                HtmlGenericControl fieldset = Controls.CreateButtonParagraph();
                fieldset.Controls.AddButton(DeleteText, DeleteButtonClick, true);
                fieldset.Controls.AddButton(CancelText, CancelButtonClick, false);
            }

        }

        protected void CancelButtonClick(object sender, EventArgs e)
        {
            HttpContext.Current.Response.Redirect(CancelLink);
        }

        protected void DeleteButtonClick(object sender, EventArgs e)
        {
            if (CurrentStructure != null)
                CurrentStructure.Delete();
            // The redirect happens even when no structure was found to delete.
            HttpContext.Current.Response.Redirect(CancelLink);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            RenderContents(writer);
        }

    }
}
