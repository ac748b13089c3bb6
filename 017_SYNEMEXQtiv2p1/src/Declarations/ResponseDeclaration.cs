/*
 * Models a responseDeclaration. The constructor reads the identifier-level data through the base
 * class and then picks up optional correctResponse, mapping and areaMapping children. WriteXml
 * writes the attributes first and then those children in a fixed order, skipping any that are
 * null.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1.Declarations
{
    [Serializable]
    public class ResponseDeclaration : VariableDeclaration
    {
        public CorrectResponse CorrectResponse { get; set; }
        public Mapping Mapping { get; set; }
        public AreaMapping AreaMapping { get; set; }

        public ResponseDeclaration(XmlElement element)
            : base(element)
        {
            if (element.Name != "responseDeclaration")
            {
                throw new QtiException("Not a valid response declaration - no data found.");
            }

            // The relative path matches only direct children in the qti namespace, and only the
            // first of each kind. A missing child leaves its property null.
            XmlNode correctNode = element.SelectSingleNode("qti:correctResponse", NamespaceManager);
            if (correctNode != null)
            {
                CorrectResponse = new CorrectResponse(correctNode as XmlElement);
            }

            XmlNode mapNode = element.SelectSingleNode("qti:mapping", NamespaceManager);
            if (mapNode != null)
            {
                Mapping = new Mapping(mapNode as XmlElement);
            }

            XmlNode areaMapNode = element.SelectSingleNode("qti:areaMapping", NamespaceManager);
            if (areaMapNode != null)
            {
                AreaMapping = new AreaMapping(areaMapNode as XmlElement);
            }
        }

        /// <summary>
        /// Leaves all child properties null, so WriteXml writes only the three attributes until
        /// they are set.
        /// </summary>
        public ResponseDeclaration()
        {
            
        }

        // ReSharper disable once InconsistentNaming
        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("responseDeclaration");
            writer.WriteAttributeString("identifier", Identifier);
            writer.WriteAttributeString("cardinality", Cardinality.ToString());
            writer.WriteAttributeString("baseType", BaseType.ToString());
            // Children are written in this order: default value, correct response, mapping, area
            // mapping.
            if (DefaultValue != null)
            {
                DefaultValue.WriteXml(writer);
            }
            if (CorrectResponse != null)
            {
                CorrectResponse.WriteXml(writer);
            }
            if (Mapping != null)
            {
                Mapping.WriteXml(writer);
            }
            if (AreaMapping != null)
            {
                AreaMapping.WriteXml(writer);
            }
            writer.WriteEndElement();
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }
    }
}
