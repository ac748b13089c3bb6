using System;

namespace SYNEMEX.JALNEBEX.EvidenceManager.Domain
{
    /// <summary>
    /// Evidence given for an evidence item, within an object (ObjectId, e.g. an assessment), for
    /// a secondary object (SecondaryObjectId, e.g. the competency it is evidence of).
    /// </summary>
    public class EvidenceResponse
    {
        public Guid? Id { get; set; }

        public Guid EvidenceItemId { get; set; }

        public Guid ObjectId { get; set; }

        public Guid SecondaryObjectId { get; set; }

        public DateTime Updated { get; set; }
    }
}
