using System;

namespace SYNEMEX.JALNEBEX.EvidenceManager.Domain
{
    /// <summary>
    /// A piece of evidence asked for on an object (PrimaryObjectId, e.g. a competency) within
    /// another (SecondaryObjectId, e.g. a framework or assessment template).
    /// </summary>
    public class EvidenceItem
    {
        public enum EvidenceObjectType
        {
            Observed,
            Submitted
        }

        public Guid? Id { get; set; }

        public Guid PrimaryObjectId { get; set; }

        public Guid SecondaryObjectId { get; set; }

        public EvidenceObjectType EvidenceType { get; set; }

        public bool Active { get; set; }

        public bool Mandatory { get; set; }

        public DateTime Updated { get; set; }
    }
}
