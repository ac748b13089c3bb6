/*
 * Flag values for learning status; each is a distinct bit, so values combine.
 */
using System;

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
    [Flags]
    public enum AssignedLearningStatus
    {
        Unspecified = 0,
        Assigned = 1,
        InProgress = 2,
        Complete = 4
    }
}
