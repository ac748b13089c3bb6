namespace SYNEMEX.Web.UI.WebControls {
    using System;
    using System.Collections.Generic;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Represents a grouping element, groups contain OptListItems
    /// </summary>
    public class ListGroup {
        /// <summary>
        /// The group item carries an "optgroup" attribute marking it as a group header and not as a
        /// selectable value.
        /// </summary>
        internal ListItem GroupItem;
        internal List<OptListItem> ItemList = new List<OptListItem>();

        /// <summary>
        /// Provides a group of items that will be rendered together in the specified dropdownlist
        /// </summary>
        public ListGroup() {
            this.GroupItem = new ListItem();
            // Marks the item as a group header.
            this.GroupItem.Attributes["optgroup"] = "1";
        }

        /// <summary>
        /// Provides a group of items that will be rendered together in the specified dropdownlist
        /// </summary>
        /// <param name="text">The text displayed to the users</param>
        /// <param name="value">The value that relates to the text</param>
        public ListGroup(string text, string value) {
            this.GroupItem = new ListItem(text, value);
            this.GroupItem.Attributes["optgroup"] = "1";
        }

        /// <summary>
        /// The text displayed to the users
        /// </summary>
        public string Text {
            get { return this.GroupItem.Text; }
            set { this.GroupItem.Text = value; }
        }

        /// <summary>
        /// The relative value associated with the current item's text
        /// </summary>
        public string Value {
            get { return this.GroupItem.Value; }
            set { this.GroupItem.Value = value; }
        }

        /// <summary>
        /// The subitems within this group
        /// </summary>
        public List<OptListItem> Items { get { return this.ItemList; } }
    }

    /// <summary>
    /// Creates an item in an dropdownlist that can have an optgroup
    /// </summary>
    public class OptListItem {
        internal ListGroup Group;
        internal ListItem Item;

        /// <summary>
        /// Creates an option list item that can contain an option group
        /// </summary>
        public OptListItem() {
            // GroupValue starts empty so a new item belongs to no group.
            this.GroupValue = string.Empty;
            this.Item = new ListItem();
        }

        /// <summary>
        /// Creates an option list item that can contain an optgroup
        /// </summary>
        /// <param name="text">The text displayed to the users</param>
        /// <param name="value">The value that relates to the text</param>
        public OptListItem(string text, string value) {
            this.GroupValue = string.Empty;
            this.Item = new ListItem(text, value);
        }

        /// <summary>
        /// Wraps the given ListItem directly; changes through Text or Value also change that
        /// ListItem.
        /// </summary>
        public OptListItem(ListItem item) {
            this.GroupValue = string.Empty;
            this.Item = item;
        }

        /// <summary>
        /// Creates an option list item that can contain an optgroup
        /// </summary>
        /// <param name="text">The text displayed to the users</param>
        /// <param name="value">The value that relates to the text</param>
        /// <param name="group">The parent group this item should be associated with</param>
        public OptListItem(string text, string value, ListGroup group) {
            this.GroupValue = string.Empty;
            this.Item = new ListItem(text, value);
            // The group is set here, but GroupValue stays empty.
            this.Group = group;
        }

        /// <summary>
        /// The text displayed to the users
        /// </summary>
        public string Text {
            get { return this.Item.Text; }
            set { this.Item.Text = value; }
        }

        /// <summary>
        /// The relative value associated with the current item's text
        /// </summary>
        public string Value {
            get { return this.Item.Value; }
            set { this.Item.Value = value; }
        }

        /// <summary>
        /// Gets or sets the group value.
        /// </summary>
        /// <value>The group value.</value>
        public string GroupValue { get; set; }

        internal static OptListItem Parse(string text, string value) {

            // A null or empty value, or one without "#", gives an ungrouped item with the value
            // unchanged.
            if (string.IsNullOrEmpty(value)) return new OptListItem(text, value);

            if (value.IndexOf( "#" , StringComparison.Ordinal) == -1) return new OptListItem(text, value);

            // Splits "value#group", for example "12#north", into value "12" and group value
            // "north". Empty parts are kept, so "#north" gives an empty value and "12#" an empty
            // group value.
            string[] valParts = value.Split(new string[] { "#" }, StringSplitOptions.None);
            OptListItem item = new OptListItem(text, valParts[0]) { GroupValue = valParts[1] };
            return item;

        }

        /// <summary>
        /// Same "value#group" rules as Parse(text, value), reading from an existing ListItem; the
        /// result is a new ListItem, not the one passed in.
        /// </summary>
        public static OptListItem Parse(ListItem listItem) {

            if (string.IsNullOrEmpty(listItem.Value)) return new OptListItem(listItem.Text, listItem.Value);

            if (listItem.Value.IndexOf("#", StringComparison.Ordinal) == -1) return new OptListItem(listItem.Text, listItem.Value);

            string[] valParts = listItem.Value.Split(new string[] { "#" }, StringSplitOptions.None);
            OptListItem item = new OptListItem(listItem.Text, valParts[0]) { GroupValue = valParts[1] };
            return item;
        }

    }

}
