namespace SYNEMEX.JALNEBEX.VLE.Domain
{
    /// <summary>
    /// A learner's status in one SCO: the values of SCORM 1.2 cmi.core.lesson_status.
    /// </summary>
    public enum ScormLessonStatus
    {
        NotAttempted = 0,
        Browsed = 1,
        Incomplete = 2,
        Failed = 3,
        Completed = 4,
        Passed = 5
    }

    public static class ScormLessonStatusExtensions
    {
        private static readonly string[] Names = { "not attempted", "browsed", "incomplete", "failed", "completed", "passed" };

        /// <summary>
        /// The SCORM vocabulary value, e.g. "not attempted" or "passed".
        /// </summary>
        public static string ConvertToString(this ScormLessonStatus status)
        {
            return Names[(int)status];
        }

        /// <summary>
        /// The status for a SCORM vocabulary value; anything unknown reads as not attempted.
        /// </summary>
        public static ScormLessonStatus ParseScormLessonStatus(string value)
        {
            var index = System.Array.IndexOf(Names, (value ?? string.Empty).Trim().ToLowerInvariant());
            return index < 0 ? ScormLessonStatus.NotAttempted : (ScormLessonStatus)index;
        }

        /// <summary>
        /// Completed and passed count as done.
        /// </summary>
        public static bool IsDone(this ScormLessonStatus status)
        {
            return status == ScormLessonStatus.Completed || status == ScormLessonStatus.Passed;
        }
    }
}
