namespace Synemex.Evidence.Models
{
    /// <summary>
    /// Evidence created for another user (WhoForId) against a framework branch (WhatForDetailId).
    /// </summary>
    public class EvidenceCreateForOther
    {
        public string Title { get; set; }
        public string Summary { get; set; }
        public string ThumbnailUri { get; set; }
        public string WhatForDetailId { get; set; }
        public string SourceDetailUri { get; set; }
        public string SourceSystem { get; set; }
        public string SourceId { get; set; }
        public string SubType { get; set; }
        public string WhoForId { get; set; }
    }
}
