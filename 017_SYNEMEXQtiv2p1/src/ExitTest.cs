using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// This class models the 'exitTest' QTI element.
    /// </summary>
    [Serializable]
    public class ExitTest :
        Qti, 
        IOutcomeRule
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ExitTest"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <exception cref="QtiException">Not a valid exit test - no data found.</exception>
        public ExitTest(XmlElement element)
            : base(element)
        {
            // Only the name is checked; the element has no data to read.
            if (element.Name != "exitTest")
            {
                throw new QtiException("Not a valid exit test - no data found.");
            }
        }
        #endregion
        #region Xml Serialisation
        /// <summary>
        /// Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader" /> stream from which the object is deserialized.</param>
        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Xml.XmlWriter" /> stream to which the object is serialized.</param>
        public override void WriteXml(XmlWriter writer)
        {
            // Writing throws, so a test holding this rule cannot be serialised through WriteXml.
            throw new NotImplementedException();
        }
        #endregion
    }
}
