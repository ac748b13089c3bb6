using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// The identification element represents a person by text identifier.
    /// </summary>
    [Serializable]
    [KnownType(typeof(Identification))]
    public class Identification : IXmlSerializable
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="Identification"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        public Identification(XmlElement element)
        {

        }
        #endregion
        #region Xml Serialisation
        /// <summary>
        /// This method is reserved. Do not use this method.
        /// </summary>
        /// <returns/>
        public XmlSchema GetSchema()
        {
            // Returning null is the expected result for IXmlSerializable.GetSchema.
            return null;
        }
        /// <summary>
        /// Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader" /> stream from which the object is deserialized.</param>
        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Xml.XmlWriter" /> stream to which the object is serialized.</param>
        public void WriteXml(XmlWriter writer)
        {

            // The element constructor reads nothing, so output is always an empty identification
            // element.
            writer.WriteStartElement("identification");
            writer.WriteEndElement();
        }
        #endregion

    }
}
