/*
 * Holds a name, a logo and one SimpleEpadInstance. That instance's cohort, organisation logo and
 * SimplePart list start a lighter tree of parts, sections, tabs and items.
 */
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models
{
    public class SimpleEpad
    {
        public Dictionary<string, string> Name { get; set; }
        
        public string Logo { get; set; }
        
        public SimpleEpadInstance Interactions { get; set; }
    }
    
    public class SimpleEpadInstance : EpadBase
    {
        public string CohortId { get; set; }
        
        public string OrganisationLogo { get; set; }
        
        public List<SimplePart> Parts { get; set; }
    }
}
