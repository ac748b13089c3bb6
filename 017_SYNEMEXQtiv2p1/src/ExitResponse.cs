using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// The exitResponse Qti class is a concrete instance of an abstract 'exiting' rule. It is used to terminate processing of responseRules at the moment
    /// it is encountered.
    /// </summary>
    [Serializable]
    public class ExitResponse :
        Qti, 
        IResponseRule
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ExitResponse" /> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <exception cref="QtiException">Not a valid exit response - no data found.</exception>
        public ExitResponse(XmlElement element) : base(element)
        {
            // Only the element name is validated; exitResponse carries no attributes or children
            // to read.
            if (element.Name != "exitResponse")
            {
                throw new QtiException("Not a valid exit response - no data found.");
            }

            // The source element is kept so the rule can be inspected as XML; both serialisation
            // methods throw.
            QtiXml = element;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets the qti XML.
        /// </summary>
        /// <value>
        /// The qti XML.
        /// </value>
        public XmlElement QtiXml { get; private set; }
        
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
            throw new NotImplementedException();
        }
        #endregion
    }
}
