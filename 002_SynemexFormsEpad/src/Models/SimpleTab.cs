/*
 * Lighter counterpart of Tab: simple items plus a hidden flag.
 */
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models
{
    public class SimpleTab : SimpleEpadBase
    {
        public List<SimpleItem> Items { get; set; }
        public bool Hidden { get; set; }
    }
}
