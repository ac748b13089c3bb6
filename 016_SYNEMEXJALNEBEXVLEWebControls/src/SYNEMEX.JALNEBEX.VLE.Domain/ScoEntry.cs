using System;

namespace SYNEMEX.JALNEBEX.VLE.Domain
{
    /// <summary>
    /// What the learning management side recorded for one learner in one SCO of a structure.
    /// UserId is null for the anonymous runs made while verifying a structure.
    /// </summary>
    public class ScoEntry
    {
        public Guid StructureId { get; set; }
        public string ScoId { get; set; }
        public Guid? UserId { get; set; }
        public ScormLessonStatus LessonStatus { get; set; }
        /// <summary>
        /// Seconds spent in the SCO.
        /// </summary>
        public decimal TimeSpent { get; set; }
        public DateTime Started { get; set; }
        public DateTime Updated { get; set; }
    }
}
