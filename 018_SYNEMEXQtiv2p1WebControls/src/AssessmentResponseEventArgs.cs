/*
 * Carries an assessment result to handlers, flagged when it is final.
 */
using System;

namespace SYNEMEX.Qtiv2p1.WebControls
{
    public class AssessmentResponseEventArgs : EventArgs
    {
        public AssessmentResult Result { get; set; }
        public bool IsFinalResponse { get; set; }
    }
}
