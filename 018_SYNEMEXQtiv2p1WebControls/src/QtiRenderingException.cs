using System;

namespace SYNEMEX.Qtiv2p1.WebControls
{
    /// <summary>
    /// Thrown when a renderer cannot find what it has to render (package, item).
    /// </summary>
    [Serializable]
    public class QtiRenderingException : Exception
    {
        public QtiRenderingException(string message)
            : base(message)
        {
        }
    }
}
