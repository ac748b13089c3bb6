/*
 * Models a templateDeclaration. It adds the paramVariable and mathVariable flags to the base
 * declaration data and writes both flags back along with the optional default value.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1.Declarations
{
    [Serializable]
    public class TemplateDeclaration : VariableDeclaration
    {
        public bool ParamVariable { get; set; }
        public bool MathVariable { get; set; }

        public TemplateDeclaration(XmlElement element)
            : base(element)
        {
            if (element.Name != "templateDeclaration")
            {
                throw new QtiException("Not a valid template declaration - no data found.");
            }

            // Both flags default to false when the attribute is absent.
            ParamVariable = Qti.AttributeGetBoolean(element, "paramVariable", false);

            MathVariable = Qti.AttributeGetBoolean(element, "mathVariable", false);
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("templateDeclaration");
            writer.WriteAttributeString("identifier", Identifier);
            writer.WriteAttributeString("cardinality", Cardinality.ToString());
            writer.WriteAttributeString("baseType", BaseType.ToString());
            // XmlConvert writes "true" or "false" in lowercase. Both flags are always written,
            // even when false.
            writer.WriteAttributeString("paramVariable", XmlConvert.ToString(ParamVariable));
            writer.WriteAttributeString("mathVariable", XmlConvert.ToString(MathVariable));
            if (DefaultValue != null)
            {
                DefaultValue.WriteXml(writer);
            }
            writer.WriteEndElement();
        }
    }
}
