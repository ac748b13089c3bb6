/*
 * Holds proficiency counts for one user across a set of form templates. ProficiencyFetchModel
 * pairs template ids with a part id and a total.
 */
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models
{
    public class Proficiencies
    {
        public List<string> FormTemplateIds { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// Plain counts; nothing here checks that the completed and failed counts stay within
        /// Total.
        /// </summary>
        public int TotalCompleted { get; set; }
        public int TotalFailed { get; set; }
        public int Total { get; set; }
    }
    
    public class ProficiencyFetchModel
    {
        public List<string> FormTemplateIds { get; set; }
        public string PartId { get; set; }
        public int Total { get; set; }
    }
}
