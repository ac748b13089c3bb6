/*
 * Lighter counterpart of Part that holds simple sections, with course, target hours, a grace
 * period, an optional date range and cumulative tallies.
 */
using System;
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models
{
    public class SimplePart : SimpleEpadBase
    {
        public Dictionary<string, string> Course { get; set; }
        public string Type { get; set; }
        public double TargetHours { get; set; }
        public int GracePeriod { get; set; }
        public List<SimpleSection> Sections { get; set; }
        public bool Hidden { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public List<CumulativeTally> CumulativeTallies { get; set; }
    }
}
