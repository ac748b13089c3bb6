/*
 * Reads the shuffle flag of an ordering element, false when the attribute is absent, and writes it
 * back as an ordering element.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// Whether the children of a section are shuffled.
    /// </summary>
    /// <remarks>This class models the 'ordering' QTI element.</remarks>
    [Serializable]
    public class Ordering : Qti
    {
        public bool Shuffle { get; set; }

        public Ordering(XmlElement element)
            : base(element)
        {
            if (element.Name != "ordering")
            {
                throw new QtiException("Not a valid ordering - no data found.");
            }
            // The false fallback means an ordering without a shuffle attribute keeps the children
            // in order.
            Shuffle = AttributeGetBoolean(element, "shuffle", false);
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("ordering");
            // XmlConvert gives lowercase "true" or "false", and the attribute is written even when
            // the source left it out.
            writer.WriteAttributeString("shuffle", XmlConvert.ToString(Shuffle));
            writer.WriteEndElement();
        }
    }
}
