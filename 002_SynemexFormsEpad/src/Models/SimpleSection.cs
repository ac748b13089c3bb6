/*
 * Lighter counterpart of Section that holds simple items and tabs, with its part id, dates, target
 * hours, grace period, placements and cumulative tallies.
 */
using System;
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models
{
    public class SimpleSection : SimpleEpadBase
    {
        public string PartId { get; set; }
        
        public string Type { get; set; }
        
        public List<SimpleItem> Items { get; set; }
        
        public List<SimpleTab> Tabs { get; set; }
        
        public bool Hidden { get; set; }
        
        public DateTime? StartDate { get; set; }
        
        public DateTime? EndDate { get; set; }
        
        public double TargetHours { get; set; }
        
        public int GracePeriod { get; set; }
        
        public bool AllocationSpecificDates { get; set; }
        
        /// <summary>
        /// Holds full Placement objects, not SimplePlacement, so every placement field travels with
        /// this lighter section.
        /// </summary>
        public List<Placement> Placements { get; set; }

        public List<CumulativeTally> CumulativeTallies { get; set; }
    }
}
