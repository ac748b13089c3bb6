/*
 * Summarises a section for display, adding placements, an optional date range, cumulative tallies
 * and its part id to the SummaryBase fields.
 */
using System;
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models
{
    public class SectionSummary : SummaryBase
    {
        public List<Placement> Placements { get; set; }
        
        public DateTime? StartDate { get; set; }
        
        public DateTime? EndDate { get; set; }
        
        public bool AllocationSpecificDates { get; set; }
        
        public List<CumulativeTally> CumulativeTallies { get; set; }

        public string PartId { get; set; }
    }
}
