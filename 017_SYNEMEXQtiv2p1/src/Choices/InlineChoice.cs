/*
 * Represents an inlineChoice element, keeping its text. The constructor is internal, so only code
 * in this assembly can build one from an element.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1.Choices
{
    [Serializable]
    public class InlineChoice : Choice
    {
        public string Text { get; protected set; }

        internal InlineChoice(XmlElement element)
            : base(element)
        {
            if (element.Name != "inlineChoice")
            {
                throw new QtiException("Not a valid inline choice - no choice found.");
            }

            // InnerText flattens any markup inside the choice into plain text.
            Text = element.InnerText;
        }

        public override string ToString()
        {
            // Fixed is lowercased so that True is written as the XML boolean "true".
            return string.Format("<inlineChoice identifier=\"{0}\" fixed=\"{1}\">{2}</inlineChoice>", Identifier, Fixed.ToString().ToLowerInvariant(), Text);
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
