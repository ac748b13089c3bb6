/*
 * Models a mapResponse expression, which holds only the required identifier attribute and writes
 * it back as an empty mapResponse element.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1.Expressions
{
    [Serializable]
    public class ExpMapResponse : Qti, IExpression
    {
        public string Identifier { get; set; }

        public ExpMapResponse(XmlElement element)
            : base(element)
        {
            if (element.Name != "mapResponse")
            {
                throw new QtiException("Not a valid map response expression - no data found.");
            }

            // The identifier is required, so the element is rejected before it is read.
            if (!element.HasAttribute("identifier"))
            {
                throw new QtiException("Not a valid map response expression - no identifier attribute found.");
            }

            Identifier = Qti.AttributeGetString(element, "identifier");
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("mapResponse");
            writer.WriteAttributeString("identifier", Identifier);
            writer.WriteEndElement();
        }
    }
}
