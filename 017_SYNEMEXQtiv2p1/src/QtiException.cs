/*
 * Exception raised for invalid QTI markup that can carry the offending element's XML; ToString
 * appends that XML between marker lines after the standard exception text.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    [KnownType(typeof(QtiException))]
    public class QtiException : Exception
    {
        public string QtiXml { get; set; }

        public QtiException(string message) : base(message) { }

        public QtiException(string message, Exception inner) : base(message, inner) { }

        public override string ToString()
        {
            var sb = new StringBuilder(base.ToString());
            // Null or empty QtiXml leaves the standard text unchanged.
            if (!string.IsNullOrEmpty(QtiXml))
                sb.AppendFormat("{0}---> Qti element{0}{1}{0}--- End of QTI document ---", Environment.NewLine, QtiXml);

            return sb.ToString();
        }
    }
}
