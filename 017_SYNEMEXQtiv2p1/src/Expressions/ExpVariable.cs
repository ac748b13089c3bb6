/*
 * Models a variable expression: a required identifier and an optional weight identifier, both
 * written back as attributes of a variable element.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1.Expressions
{
    [Serializable]
    public class ExpVariable : Qti, IExpression
    {
        public string Identifier { get; set; }
        public string WeightIdentifier { get; set; }

        public ExpVariable(XmlElement element)
            : base(element)
        {
            if (element.Name != "variable")
            {
                throw new QtiException("Not a valid variable expression - no data found.");
            }

            // Only identifier is checked for presence. weightIdentifier is read whether or not it
            // exists.
            if (!element.HasAttribute("identifier"))
            {
                throw new QtiException("Not a valid variable expression - no identifier attribute found.");
            }

            Identifier = Qti.AttributeGetString(element, "identifier");
            WeightIdentifier = Qti.AttributeGetString(element, "weightIdentifier");
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("variable");
            writer.WriteAttributeString("identifier", Identifier);
            // A null or empty weight identifier is left out, so an empty weightIdentifier
            // attribute in the source disappears when the element is written.
            if (!string.IsNullOrEmpty(WeightIdentifier))
            {
                writer.WriteAttributeString("weightIdentifier", WeightIdentifier);
            }
            writer.WriteEndElement();
        }
    }
}
