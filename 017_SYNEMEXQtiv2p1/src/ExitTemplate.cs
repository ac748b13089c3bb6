using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// The exitTemplate Qti class is a concrete instance of an abstract 'exiting' template rule. It is used to terminate processing 
    /// of templateRule(s).
    /// </summary>
    [Serializable]
    public class ExitTemplate : 
        Qti, 
        ITemplateRule
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ExitTemplate" /> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <exception cref="QtiException">Not a valid exit template - no data found.</exception>
        public ExitTemplate(XmlElement element)
            : base(element)
        {
            // Only the name is checked; nothing else is read from the element.
            if (element.Name != "exitTemplate")
            {
                throw new QtiException("Not a valid exit template - no data found.");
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
            // Writing throws; an item holding this rule writes it through TemplateProcessing, from
            // the element as read.
            throw new NotImplementedException();
        }
        #endregion
    }
}
