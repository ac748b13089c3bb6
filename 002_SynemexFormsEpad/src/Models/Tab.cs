/*
 * Describes a tab that holds items. ExportedTab swaps in exported items.
 */
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models
{
    public class Tab : EpadBase
    {
        public List<Item> Items { get; set; }
        public bool Hidden { get; set; }
        public string Colour { get; set; }
        public List<string> Widgets { get; set; }
    }

    public class ExportedTab : Tab
    {
        /// <summary>
        /// Hides Tab.Items with separate storage, so a Tab reference reads the base list.
        /// </summary>
        public new List<ExportedItem> Items { get; set; }
    }
}
