/*
 * Holds a placement's name, provider, dates, hours, reference and user id in a lighter form than
 * Placement.
 */
using System;

namespace Synemex.Forms.Epad.Models
{
    public class SimplePlacement
    {
        public string Name { get; set; }
        
        public string Desc { get; set; }
        
        public string Provider { get; set; }

        public DateTime Start { get; set; }
        
        public DateTime End { get; set; }

        /// <summary>
        /// Nullable doubles, so missing hour figures stay null instead of reading as zero, while
        /// Start and End still default to DateTime.MinValue.
        /// </summary>
        public double? Hours { get; set; }
        
        public double? RecordedHours { get; set; }

        public double? UnverifiedHours { get; set; }

        public string Reference { get; set; }

        public string UserId { get; set; }
    }
}
