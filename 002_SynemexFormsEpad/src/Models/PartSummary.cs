/*
 * Summarises a part for display. It adds sections, assessors, hour figures, a date range, widgets
 * and cumulative tallies to the identity fields inherited from SummaryBase.
 */
using System;
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models
{
    public class PartSummary : SummaryBase
    {
        public Dictionary<string, string> Course { get; set; }
        
        public List<SectionSummary> Sections { get; set; }
        
        public List<EpadUser> Assessors { get; set; }
        
        public double TargetHours { get; set; }
        
        public double RecordedHours { get; set; }
        
        public double UnverifiedHours { get; set; }
        
        /// <summary>
        /// Nullable dates, so a part with no set range holds null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? StartDate { get; set; }
        
        public DateTime? EndDate { get; set; }
        
        public List<string> Widgets { get; set; }

        public List<CumulativeTally> CumulativeTallies { get; set; }
    }
}
