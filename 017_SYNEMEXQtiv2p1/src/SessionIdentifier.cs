/*
 * Holds a sessionIdentifier element, pairing a sourceID with an identifier, and writes it back as
 * XML. The XmlElement constructor checks the name and both attributes before reading either, so a
 * partly valid element never produces an object. WriteXml always writes both attributes; the
 * parameterless constructor leaves SourceId and Identifier null until they are assigned.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    [KnownType(typeof(SessionIdentifier))]
    public class SessionIdentifier : Qti
    {
        /// <summary>
        /// A URI identifying the entity the source of the variable's declaration.
        /// </summary>
        public string SourceId { get; set; }

        /// <summary>
        /// The declaration of the item outcome variable by its defining identifier.
        /// </summary>
        public string Identifier { get; set; }

        public SessionIdentifier()
        {

        }

        public SessionIdentifier(XmlElement element) : base(element)
        {
            if (element.Name != "sessionIdentifier")
                throw new QtiException("Not a valid session identifier - no data found.");

            if (!element.HasAttribute("sourceID"))
                throw new QtiException("Not a valid session identifier - no sourceID attribute found.");

            if (!element.HasAttribute("identifier"))
                throw new QtiException("Not a valid session identifier - no identifier attribute found.");

            SourceId = AttributeGetString(element, "sourceID");
            Identifier = AttributeGetString(element, "identifier");
        }

        // not yet implemented
        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("sessionIdentifier");
            // Written under the same attribute names the constructor reads, so a parsed element
            // round-trips with both values.
            writer.WriteAttributeString("sourceID", SourceId);
            writer.WriteAttributeString("identifier", Identifier);
            writer.WriteEndElement();
        }
    }
}
