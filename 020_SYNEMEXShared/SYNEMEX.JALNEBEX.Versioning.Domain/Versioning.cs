using System;

namespace SYNEMEX.JALNEBEX.Versioning.Domain
{
    /// <summary>
    /// One version of an object (ObjectId), made from a source object (SourceObjectId).
    /// </summary>
    public class Versioning
    {
        public enum VersionStatus
        {
            Default
        }

        public Guid Id { get; set; }

        public Guid ObjectId { get; set; }

        public Guid SourceObjectId { get; set; }

        public int Version { get; set; }

        public VersionStatus Status { get; set; }

        public DateTime Created { get; set; }

        public Guid CreatedBy { get; set; }
    }
}
