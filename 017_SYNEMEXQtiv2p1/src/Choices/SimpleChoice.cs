/*
 * Parses a simpleChoice element and keeps its inner markup as Text, then writes the choice back
 * out either as a string or through an XmlWriter.
 */
using SYNEMEX.Qtiv2p1.Abstract;
using System;
using System.Xml;

namespace SYNEMEX.Qtiv2p1.Choices
{
    [Serializable]
    public class SimpleChoice : Choice
    {
        public string Text { get; set; }

        public SimpleChoice(XmlElement element) : base(element)
        {
            if (element.Name != "simpleChoice")
                throw new QtiException("Not a valid simple choice - no choice found.");

            // Concatenates the OuterXml of every child node, so Text keeps its markup; with no
            // child nodes, Text stays null.
            foreach (XmlNode node in element.ChildNodes) {
                Text += node.OuterXml;
            }
        }

        public override string ToString()
        {
            // Writes every attribute, unlike WriteXml, which drops fixed when it is false and
            // leaves out authoringId.
            return string.Format("<simpleChoice identifier=\"{0}\" fixed=\"{1}\" authoringId=\"{3}\">{2}</simpleChoice>", Identifier, Fixed.ToString().ToLower(), Text, AuthoringId);
        }

        public static SimpleChoice CreateFromText(string text, Random random)
        {
            // The text is inserted unescaped, so it must be well-formed XML content or InnerXml
            // throws XmlException.
            var xml = string.Format("<simpleChoice identifier=\"{0}\">{1}</simpleChoice>", NewIdentifier(random), text);
            var doc = new XmlDocument { InnerXml = xml };
            return new SimpleChoice(doc.DocumentElement);
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("simpleChoice");
            writer.WriteAttributeString("identifier", Identifier);
            if (Fixed)
                writer.WriteAttributeString("fixed", Fixed.ToString().ToLower());
            // WriteRaw emits Text unescaped, so markup captured by the constructor is written back
            // as elements.
            writer.WriteRaw(Text);
            writer.WriteEndElement();
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }
    }
}
