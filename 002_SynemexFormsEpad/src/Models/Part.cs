/*
 * Describes a part that holds sections. ExportedPart swaps in exported sections.
 */
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models
{
    public class Part : EpadBase
    {
        public Dictionary<string, string> Course { get; set; }
        public string Type { get; set; }
        public double TargetHours { get; set; }
        public List<Section> Sections { get; set; }
        public bool Hidden { get; set; }
        public string Colour { get; set; }
        public List<string> Widgets { get; set; }
    }

    public class ExportedPart : Part
    {
        /// <summary>
        /// Hides, rather than overrides, Part.Sections. The two properties have separate storage,
        /// so code holding the object as a Part reads the base list, not this one.
        /// </summary>
        public new List<ExportedSection> Sections { get; set; }
    }
}
