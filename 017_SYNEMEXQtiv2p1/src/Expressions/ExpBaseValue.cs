/*
 * Models a baseValue expression: a literal text value tagged with a base type that must appear as
 * an attribute. WriteXml writes both back.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1.Expressions
{
    [Serializable]
    public class ExpBaseValue : Qti, IExpression
    {
        public BaseType BaseType { get; set; }
        public string Value { get; set; }

        public ExpBaseValue(XmlElement element)
            : base(element)
        {
            if (element.Name != "baseValue")
            {
                throw new QtiException("Not a valid base value expression - no data found.");
            }

            if (!element.HasAttribute("baseType"))
            {
                throw new QtiException("Not a valid base value expression - no base type attribute found.");
            }

            // The @ prefix is needed because string is a C# keyword used here as an enum member
            // name.
            BaseType = Qti.AttributeGetEnum(element, "baseType", BaseType.@string);

            // InnerText stores the literal without any markup. WriteString escapes characters such
            // as < and & when the value is written again.
            Value = element.InnerText;
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("baseValue");
            writer.WriteAttributeString("baseType", BaseType.ToString());
            writer.WriteString(Value);
            writer.WriteEndElement();
        }
    }
}
