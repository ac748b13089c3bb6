/*
 * Wraps a hottext choice element and gives it three outputs. The constructor rejects any element
 * not named hottext. ToString rebuilds the element's markup from Identifier and the children's
 * source XML. CreateXmlNode renders the choice as a span holding an input and a label tied to it
 * by id. WriteXml copies the source element unchanged.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1.Choices
{
    [Serializable]
    public class Hottext : Choice
    {
        public Hottext(XmlElement element)
            : base(element)
        {
            if (element.Name != "hottext")
            {
                throw new QtiException("Not a valid hottext - no element found.");
            }
        }

        public override string ToString()
        {
            string result = "<hottext identifier=\"" + Identifier + "\">";
            foreach (var item in Children)
            {
                result += item.QtiXml.OuterXml;
            }
            result += "</hottext>";
            return result;
        }

        public XmlNode CreateXmlNode(XmlDocument xmlDocument, string inputName, string inputType)
        {
            var ele = xmlDocument.CreateElement("span");

            var input = xmlDocument.CreateElement("input");
            
            ele.AppendChild(input);
            input.SetAttribute("name", inputName);
            // The id joins inputName and Identifier with an underscore, so "q1" and "H2" give
            // "q1_H2". The label's for attribute at the label below repeats the same string, which
            // ties the label to this input.
            input.SetAttribute("id", inputName + "_" + this.Identifier);
            input.SetAttribute("type", inputType);
            input.SetAttribute("value", this.Identifier);

            var label = xmlDocument.CreateElement("label");
            ele.AppendChild(label);
            label.SetAttribute("for", inputName + "_" + this.Identifier);

            foreach (var item in Children)
            {
                // Each += reads the label's current InnerXml, appends one child's outer XML and
                // parses the whole string again.
                label.InnerXml += item.QtiXml.OuterXml;
            }
            
            return ele;
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            // The source element is copied as is, like the item body it belongs to.
            QtiXml.WriteTo(writer);
        }
    }
}
