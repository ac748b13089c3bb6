/*
 * Parses a responseProcessing element, keeping its template and templateLocation attributes and
 * its list of response rules, and writes it back as XML. WriteXml emits each rule by copying the
 * XmlElement stored in its QtiXml, so the output reproduces the parsed markup and does not reflect
 * later changes to the rule objects' properties.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class ResponseProcessing : Qti
    {
        public string Template { get; set; }

        public string TemplateLocation { get; set; }

        /// <summary>
        /// A list of response processing rules.
        /// </summary>
        public List<IResponseRule> ResponseRules { get; set; }

        public ResponseProcessing(XmlElement element) : base(element)
        {
            if (element.Name != "responseProcessing")
                throw new QtiException("Not a valid response processing - no data found.");

            Template = AttributeGetString(element, "template");
            TemplateLocation = AttributeGetString(element, "templateLocation");

            XmlNodeList responseRulesNodeList = element.SelectNodes(ResponseRule.XPath(), NamespaceManager);
            ResponseRules = new List<IResponseRule>();
            if (responseRulesNodeList != null)
                foreach (XmlNode node in responseRulesNodeList)
                    ResponseRules.Add(ResponseRule.Create(node as XmlElement));
        }

        // not yet implemented
        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("responseProcessing");
            // Null or empty attribute values are left out of the output.
            if (!string.IsNullOrEmpty(Template))
                writer.WriteAttributeString("template", Template);

            if (!string.IsNullOrEmpty(TemplateLocation))
                writer.WriteAttributeString("templateLocation", TemplateLocation);

            // Rules keep their parsed order; the template attributes come before these children
            // because XmlWriter accepts attributes only before child content.
            foreach (var rule in ResponseRules)
                rule.QtiXml.WriteTo(writer);

            writer.WriteEndElement();
        }

    }
}
