namespace Synemex.Evidence.Models
{
    /// <summary>
    /// A grading-scheme mark given to another user's evidence (WhatForDetailId).
    /// </summary>
    public class MarkCreateForOther
    {
        public string GradingSchemeId { get; set; }
        public string WhoForId { get; set; }
        public string WhatForDetailId { get; set; }
        public bool MarkForEvidence { get; set; }
        public string Value { get; set; }
        public int NumericValue { get; set; }
        public string WhatForDetailName { get; set; }
    }
}
