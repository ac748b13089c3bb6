/*
 * Renders a TreeView as nested ul and li elements and reads its check boxes back on postback.
 * OnPreRender registers the client scripts when EnableClientScript is on. Render then walks the
 * nodes depth-first, writing a link, a check box with a label, or a plain span for each node.
 * Check boxes are numbered by _checkBoxIndex in walk order. RaisePostDataChangedEvent repeats the
 * same walk with the counter reset, so the nth check box rendered maps to the nth node updated.
 * Both walks count only nodes whose ShowCheckBox is explicitly true, and both must visit nodes in
 * the same order.
 */
using System;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.Adapters;

namespace SYNEMEX.Web.UI.WebControls.Adapters
{
    /// <summary>
    /// Adapter for the tree view control - the adapter renders the control
    /// using nested list elements to make it more CSS friendly.
    /// </summary>
    public class TreeViewAdapter :
        HierarchicalDataBoundControlAdapter,
        IPostBackDataHandler
    {
        /// <summary>
        /// Number of the next check box; reset to 1 before each full walk and raised once per check
        /// box, in rendering and on postback alike.
        /// </summary>
        int _checkBoxIndex = 1;
        protected override void OnPreRender(EventArgs e)
        {
            TreeView treeView = (this.Control as TreeView);
            if (treeView != null)
            {
                if (treeView.EnableClientScript)
                {
                    // Prototype is registered first; then the adapter's embedded script is
                    // included once per page, shared by all trees.
                    Client.Script.RegisterScriptLibrary(SYNEMEX.Web.UI.Client.ScriptLibraries.Prototype);

                    if (!Control.Page.ClientScript.IsClientScriptIncludeRegistered(this.GetType(), "TreeViewAdapterClient"))
                    {
                        Control.Page.ClientScript.RegisterClientScriptInclude(
                            this.GetType(),
                            "TreeViewAdapterClient",
                            Page.ClientScript.GetWebResourceUrl(this.GetType(), "SYNEMEX.Web.UI.WebControls.Adapters.TreeViewClient.js"));
                    }

                    // The startup key contains the ClientID, so each tree gets its own
                    // __TreeViewClient bound to the root ul, which BuildItems gives that id.
                    Control.Page.ClientScript.RegisterStartupScript(
                        this.GetType(),
                        Control.ClientID + "_TreeViewAdapterClient",
                        string.Format("new __TreeViewClient('{0}');", Control.ClientID),
                        true);
                }
            }

            base.OnPreRender(e);
        }

        /// <summary>
        /// Base rendering is not called: only the nested list is written, and a tree with no root
        /// nodes produces no markup.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            TreeView treeView = (this.Control as TreeView);
            _checkBoxIndex = 1;

            if (treeView != null)
            {
                BuildItems(treeView.Nodes, true, writer);
            }
        }

        private void BuildItems(TreeNodeCollection items, bool isRoot, HtmlTextWriter writer)
        {
            // Empty collections write nothing, so leaf nodes get no empty ul.
            if (items.Count > 0)
            {
                writer.WriteLine();
                // Only the outermost ul carries the control's id and CssClass; nested lists have
                // neither.
                if (isRoot)
                {
                    writer.AddAttribute("id", this.Control.ClientID);
                    if (!string.IsNullOrEmpty(this.Control.CssClass))
                    {
                        writer.AddAttribute("class", this.Control.CssClass);
                    }
                }
                writer.RenderBeginTag("ul");

                // Indent and WriteLine only shape whitespace in the output.
                writer.Indent++;
                foreach (TreeNode item in items)
                {
                    BuildItem(item, writer);
                }
                writer.Indent--;

                writer.WriteLine();
                writer.RenderEndTag();
            }
        }

        private void BuildItem(TreeNode item, HtmlTextWriter writer)
        {
            writer.WriteLine();
            writer.RenderBeginTag("li");

            writer.Indent++;

            writer.WriteLine();

            string checkBoxId = null;
            // ShowCheckBox is nullable: only an explicit true gets a check box, and null or false
            // gets none. UpdateCheckmarks applies the same test so the numbering lines up.
            if (item.ShowCheckBox != null)
            {
                if (item.ShowCheckBox.Value)
                {
                    checkBoxId = WriteNodeCheckBox(item, writer);
                }
            }

            if (!string.IsNullOrEmpty(item.NavigateUrl))
            {
                WriteNodeLink(item, writer);
            }
            else
            {
                // Only plain nodes receive the check box id; link nodes never get a label, even
                // when they have a check box.
                WriteNodePlain(item, writer, checkBoxId);
            }

            // Children are rendered inside this li, which nests the lists.
            if (HasChildren(item))
            {
                BuildItems(item.ChildNodes, false, writer);
            }

            writer.Indent--;

            writer.WriteLine();
            writer.RenderEndTag();
        }

        private void WriteNodeLink(TreeNode item, HtmlTextWriter writer)
        {
            TreeView treeView = (this.Control as TreeView);

            // NavigateUrl is resolved first and then used as a format string with the node value
            // as {0}: ~/Item.aspx?id={0} with Value 42 ends in Item.aspx?id=42. Literal braces in
            // the URL must be doubled, since string.Format parses them and throws on a lone one.
            string href = string.Format(ResolveUrl(item.NavigateUrl), item.Value);
            writer.AddAttribute(HtmlTextWriterAttribute.Href, href);

            if (!string.IsNullOrEmpty(item.Target))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Target, item.Target);
            }
            if (!string.IsNullOrEmpty(item.ToolTip))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Title, item.ToolTip);
            }
            if (treeView != null)
            {
                // The selected-node class is applied to link nodes only.
                if (item.Selected && !string.IsNullOrEmpty(treeView.SelectedNodeStyle.CssClass))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, treeView.SelectedNodeStyle.CssClass);
                }
            }
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.Write(item.Text);
            writer.RenderEndTag();
        }

        // renders the node's check box and returns its id

        private string WriteNodeCheckBox(TreeNode item, HtmlTextWriter writer)
        {
            TreeView treeView = (this.Control as TreeView);

            string checkboxId = string.Empty;

            if (treeView != null)
            {
                // With index 3 and ClientID Tree1, the id is Tree1_CheckBox3. The name is the
                // UniqueID followed by $CheckBox3, and UpdateCheckmarks looks up that name in the
                // posted form.
                checkboxId = treeView.ClientID + "_" + "CheckBox" + _checkBoxIndex;

                writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                writer.AddAttribute(HtmlTextWriterAttribute.Id, checkboxId);
                writer.AddAttribute(HtmlTextWriterAttribute.Name, treeView.UniqueID + "$" + "CheckBox" + _checkBoxIndex);
                if (item.Checked)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                }
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();

                // Raised only after a check box is written, matching the increment in
                // UpdateCheckmarks.
                _checkBoxIndex++;
            }

            return checkboxId;
        }

        /// <summary>
        /// A URL whose last # directly follows its last / is reduced to the fragment, so
        /// ~/docs/#top returns #top. Anything else goes through ResolveClientUrl, so
        /// ~/docs/page.aspx becomes a path the browser can use from the current page.
        /// </summary>
        public string ResolveUrl(string url)
        {
            string css = url;

            int lastIndexOfHash = url.LastIndexOf("#");
            int lastIndexOfSlash = url.LastIndexOf("/");
            if ((lastIndexOfHash > -1) && ((lastIndexOfSlash > -1) && ((lastIndexOfSlash + 1) == lastIndexOfHash)))
            {
                css = url.Substring(lastIndexOfHash);
            }
            else
            {
                css = Control.ResolveClientUrl(css);
            }

            return css;
        }

        // renders the node's text, as a label when it has a check box

        private static void WriteNodePlain(TreeNode item, HtmlTextWriter writer, string checkBoxId)
        {
            // A label whose for attribute points at the check box makes a click on the text toggle
            // the box.
            if (checkBoxId != null)
            {
                writer.WriteLine();
                writer.AddAttribute("for", checkBoxId);

                writer.RenderBeginTag(HtmlTextWriterTag.Label);
                writer.Write(item.Text);
                writer.RenderEndTag();

                return;
            }

            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            writer.Write(item.Text);
            writer.RenderEndTag();
        }

        private static bool HasChildren(TreeNode item)
        {
            return ((item != null) &&
                    (item.ChildNodes != null) &&
                    (item.ChildNodes.Count > 0));
        }

        /// <summary>
        /// Returning true makes the page call RaisePostDataChangedEvent afterwards whenever this
        /// handler is asked to load data.
        /// </summary>
        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            return (true);
        }

        public void RaisePostDataChangedEvent()
        {
            TreeView treeView = (this.Control as TreeView);

            if (treeView != null)
            {
                TreeNodeCollection items = treeView.Nodes;
                // Restarting at 1 reproduces the numbering that Render used.
                _checkBoxIndex = 1;

                UpdateCheckmarks(items);
            }
        }

        private void UpdateCheckmarks(TreeNodeCollection items)
        {
            TreeView treeView = (this.Control as TreeView);

            if ((treeView != null) && (items != null))
            {
                foreach (TreeNode item in items)
                {
                    if (item.ShowCheckBox != null)
                    {
                        if (item.ShowCheckBox.Value)
                        {
                            var checkboxId = treeView.UniqueID + "$" + "CheckBox" + _checkBoxIndex;
                            // Browsers leave unchecked boxes out of the posted form, so a missing
                            // key means unchecked; the field is read by name straight from
                            // Request.Form.
                            item.Checked = (this.Page.Request.Form[checkboxId] != null);
                            _checkBoxIndex++;
                        }
                    }

                    // Recursing after the node itself keeps the same pre-order as BuildItem, which
                    // writes a node's check box before its children.
                    if (HasChildren(item))
                    {
                        UpdateCheckmarks(item.ChildNodes);
                    }
                }
            }
        }
    }
}
