/*
 * Renders list controls as a wrapper tag holding one label and input pair per ListItem.
 * RenderBeginTag and RenderEndTag write a ul or span around the items, and RenderContents writes
 * an li or span per item with a label and a radio or checkbox input. TextAlign, RepeatLayout and
 * RepeatDirection are read through reflection, so the typed getters fall back to fixed defaults
 * when the control's type lacks them. Each input's id is the control's ClientID plus the item
 * index. Its name is rebuilt with $ separators from the naming-container chain. Subclasses only
 * supply the CSS class used when the control sets none.
 */
namespace SYNEMEX.Web.UI.WebControls.Adapters {
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.Adapters;
    using System.Reflection;

    public abstract class ClickListAdapterBase : WebControlAdapter
    {
        // Cache the params for better performance
        private static readonly object[] EmptyParams = new object[0];

        // Total gross, but works around a conflict with getting a TextAlign value that isn't always
        //  there in the first place
        private object ControlProperty(string propertyName)
        {
            object valueToReturn = null;
            PropertyInfo pi = this.Control.GetType().GetProperty(propertyName);
            if (pi != null) valueToReturn = pi.GetValue(this.Control, EmptyParams);

            return valueToReturn;

        }

        // Gets the CssClass value of the current control
        private string ControlCssClass
        {
            // An empty result makes the render methods substitute DefaultCssClass.
            get
            {
                string valueToReturn = string.Empty;
                valueToReturn = this.Control.CssClass;

                return valueToReturn;
            }
        }

        // Gets the TextAlign value of the current control
        private TextAlign ControlTextAlign
        {
            get
            {
                // Left is the fallback when the control has no TextAlign property; with Left,
                // RenderContents writes the label before the input.
                TextAlign valueToReturn = TextAlign.Left;
                object ctAlign = this.ControlProperty("TextAlign");
                if (ctAlign != null) valueToReturn = (TextAlign)ctAlign;

                return valueToReturn;
            }
        }

        // Gets the RepeatLayout value of the current control
        private RepeatLayout ControlRepeatLayout
        {
            get
            {
                // Flow is the fallback; it selects span tags and, combined with Vertical
                // direction, the trailing line break after each item.
                RepeatLayout valueToReturn = RepeatLayout.Flow;
                object rptLayout = this.ControlProperty("RepeatLayout");
                if (rptLayout != null) valueToReturn = (RepeatLayout)rptLayout;

                return valueToReturn;
            }
        }

        // Gets the RepeatDirection value of the current control
        private RepeatDirection ControlRepeatDirection
        {
            get
            {
                // Horizontal is the fallback, and it never adds line breaks.
                RepeatDirection valueToReturn = RepeatDirection.Horizontal;
                object direction = this.ControlProperty("RepeatDirection");
                if (direction != null)
                    valueToReturn = (RepeatDirection)direction;

                return valueToReturn;
            }
        }

        // Provides a list of options to use
        private ListItemCollection ControlItems
        {
            get
            {
                // A control that is not a ListControl yields an empty collection, so every render
                // method writes nothing for it.
                ListControl backingControl = this.Control as ListControl;
                if (backingControl == null) return new ListItemCollection();
                return backingControl.Items;
            }
        }

        // Gets the appropriate HTML tag to use as the parent of the items to be created
        private string OuterTagName
        {
            get
            {
                // Table layout becomes an unordered list; Flow and any other layout use span.
                return (this.ControlRepeatLayout == RepeatLayout.Table) ? "ul" : "span";
            }
        }

        // Gets the appropriate HTML tag to use to wrap each item created
        private string ItemTagName
        {
            get
            {
                return (this.ControlRepeatLayout == RepeatLayout.Table) ? "li" : "span";
            }
        }

        /// <summary>
        /// Writes the outer tag only when there are items, the same check RenderEndTag makes, so
        /// open and close tags stay paired. Example: an empty CssClass with Vertical direction on
        /// the check box subclass gives class="checkBoxList vertical".
        /// </summary>
        protected override void RenderBeginTag(HtmlTextWriter writer)
        {
            if (this.ControlItems.Count > 0)
            {
                RepeatDirection d = (RepeatDirection)this.ControlProperty("RepeatDirection");

                writer.WriteLine();

                writer.WriteBeginTag(this.OuterTagName);
                string cssClass = string.Format("{0} {1}", (string.IsNullOrEmpty(this.ControlCssClass) ? this.DefaultCssClass : this.ControlCssClass), d.ToString().ToLowerInvariant());
                writer.WriteAttribute("class", cssClass);
                writer.WriteAttribute("id", this.Control.ClientID);
                writer.Write(HtmlTextWriter.TagRightChar);

                // Raised here and lowered again in RenderEndTag, so item lines are indented one
                // level inside the outer tag.
                writer.Indent += 1;
            }
        }

        protected override void RenderEndTag(HtmlTextWriter writer)
        {
            if (this.ControlItems.Count > 0)
            {
                writer.Indent -= 1;

                writer.WriteLine();

                writer.WriteEndTag(this.OuterTagName);
            }
        }

        /// <summary>
        /// Writes one wrapper per item in collection order. The wrapper's class is the control
        /// class, or the default, plus "item", e.g. "radioButtonList item".
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            ListItemCollection items = this.ControlItems;
            if (items.Count > 0)
            {
                // Layout values are read once before the loop, not by reflection for every item.
                TextAlign ta = this.ControlTextAlign;
                // Only Flow combined with Vertical direction adds a <br /> after each item; Table
                // layout relies on the li elements instead.
                RepeatLayout rl = this.ControlRepeatLayout;
                RepeatDirection rd = this.ControlRepeatDirection;

                foreach (ListItem li in items)
                {
                    string inputId = this.GetListItemClientId(li);

                    // Create the outer tag to wrap the item
                    writer.WriteLine();

                    // Opening tag
                    writer.WriteBeginTag(this.ItemTagName);

                    // Assign the class value
                    writer.WriteAttribute("class", string.Format("{0} {1}", (string.IsNullOrEmpty(this.ControlCssClass) ? this.DefaultCssClass : this.ControlCssClass), "item"));

                    // Close the open tag
                    writer.Write(HtmlTextWriter.TagRightChar);

                    // Left alignment puts the label before the input; any other value puts it
                    // after.
                    if (ta == TextAlign.Left)
                    {
                        RenderItemLabel(writer, li, inputId);
                        this.RenderItemInput(writer, li, inputId);
                    }
                    else
                    {
                        this.RenderItemInput(writer, li, inputId);
                        RenderItemLabel(writer, li, inputId);
                    }

                    // Close the item's tag
                    writer.WriteEndTag(this.ItemTagName);

                    // Check if we have to add a line break
                    if (rl == RepeatLayout.Flow && rd == RepeatDirection.Vertical)
                        writer.Write("<br />");
                }
            }
        }

        /// <summary>
        /// Builds the input id as ClientID, underscore, item index, e.g. "ctl00_list_2" for the
        /// third item. An item not found in the control's Items throws IndexOutOfRangeException.
        /// </summary>
        private string GetListItemClientId(ListItem item)
        {
            ListItemCollection items = (ListItemCollection)this.ControlProperty("Items");
            int index = items.IndexOf(item);

            if (index == -1)
                throw new IndexOutOfRangeException(String.Format("ListItem '{0}' does not exist in ListControl '{1}'.", item == null ? "null" : item.Text, this.Control.ID));

            return string.Format("{0}_{1}", this.Control.ClientID, index);
        }

        /// <summary>
        /// Writes a label tied to the input through its for attribute. The HTML-encoded text is the
        /// item's Text, or its Value when Text is empty. Nothing is written when both are empty.
        /// </summary>
        private static void RenderItemLabel(HtmlTextWriter writer, ListItem item, string inputId)
        {
            if (string.IsNullOrEmpty(item.Text) && string.IsNullOrEmpty(item.Value)) return;

            writer.WriteBeginTag("label");
            writer.WriteAttribute("for", inputId);
            writer.Write(HtmlTextWriter.TagRightChar);
            HttpUtility.HtmlEncode(string.IsNullOrEmpty(item.Text) ? item.Value : item.Text, writer);
            writer.WriteEndTag("label");
        }

        private void RenderItemInput(HtmlTextWriter writer, ListItem item, string inputId)
        {
            string inputName, inputType;

            // Radio inputs share the control's ClientID as their name, so the browser groups them
            // into one choice; each checkbox gets its own name from its per-item id.
            bool isRadio = (this.Control is RadioButtonList);
            if (isRadio)
            {
                inputName = this.Control.ClientID;
                inputType = "radio";
            }
            else
            {
                inputName = inputId;
                inputType = "checkbox";
            }

            // Collect all of the client IDs of the control, and all its parents
            List<string> ClientIDParts = new List<string>() { this.Control.ClientID };
            // Walks up the naming containers, innermost first, stopping at the page or a null
            // parent.
            Control _parent = this.Control.NamingContainer;
            while (_parent != null && _parent != this.Control.Page)
            {
                ClientIDParts.Add(_parent.ClientID);
                _parent = _parent.NamingContainer;
            }

            // Inside-out, check every subsection of the clientID and replace the last _ with a $
            foreach (string idPart in ClientIDParts)
            {
                // Each matching prefix followed by _ has that _ turned into $. Inside-out order
                // matters. With ClientID "ctl00_main_list" and parents "ctl00_main" and "ctl00",
                // checkbox name "ctl00_main_list_2" becomes "ctl00_main_list$2", then
                // "ctl00_main$list$2", then "ctl00$main$list$2". Handling "ctl00" first would stop
                // the longer prefixes from matching.
                if (inputName.StartsWith(idPart) && inputName.Length > idPart.Length && inputName[idPart.Length] == '_')
                {
                    inputName = inputName.Substring(0, idPart.Length) + "$" + inputName.Substring(idPart.Length + 1);
                }
            }

            // Open the tag
            writer.WriteBeginTag("input");

            // Add relevant attributes
            writer.WriteAttribute("id", inputId);
            writer.WriteAttribute("name", inputName);
            writer.WriteAttribute("type", inputType);

            if (!string.IsNullOrEmpty(item.Value))
            {
                // The third argument HTML-encodes the value; the attribute is left out when the
                // value is empty.
                writer.WriteAttribute("value", item.Value, true);
            }

            if (!item.Enabled)
            {
                writer.WriteAttribute("disabled", "disabled");
            }

            if (item.Selected)
            {
                writer.WriteAttribute("checked", "checked");
            }

            // AccessKey, and TabIndex when positive, are copied from the control onto every input
            // of the list.
            if (!string.IsNullOrEmpty(this.Control.AccessKey))
            {
                writer.WriteAttribute("accesskey", this.Control.AccessKey);
            }

            if (this.Control.TabIndex > 0)
            {
                writer.WriteAttribute("tabindex", this.Control.TabIndex.ToString());
            }

            // Allow for the AutoPostback target property to be used to cause a postback
            if (((ListControl)this.Control).AutoPostBack)
            {
                // Posts back with the rewritten name as the event target; setTimeout with 0 delays
                // the postback until the current click handling has returned.
                writer.WriteAttribute("onclick", string.Format("javascript:setTimeout('__doPostBack(\\'{0}\\',\\'\\')', 0)", inputName));
            }

            // Close the tag
            writer.Write(" />");
        }

        /// <summary>
        /// Class written on the outer and item tags when the control's CssClass is empty.
        /// </summary>
        protected abstract string DefaultCssClass { get; }
    }
}
