/*
 * Abstract base holding the id, name, description, ordinal, type and hidden flag shared by
 * PartSummary and SectionSummary.
 */
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models
{
    public abstract class SummaryBase
    {
        public string Id { get; set; }
        
        public Dictionary<string, string> Name { get; set; }
        
        public Dictionary<string, string> Description { get; set; }
        
        /// <summary>
        /// A string, so an ordinal string sort is textual and puts "10" before "2".
        /// </summary>
        public string Ordinal { get; set; }
        
        public string Type { get; set; }
        
        public bool Hidden { get; set; }
    }
}
