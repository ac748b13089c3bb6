using System;
using SYNEMEX.Qtiv2p1.Abstract;
using System.Xml;

namespace SYNEMEX.Qtiv2p1.Choices
{
    /// <summary>
    /// A choice that can be selected more than once in a 'match' interaction.
    /// </summary>
    [Serializable]
    public class SimpleAssociableChoice : AssociableChoice
    {
        /// <summary>
        /// The base constructors read identifier, fixed, authoringId and matchGroup before the
        /// element name is checked here, so a wrong element missing an identifier fails with the
        /// choice error first.
        /// </summary>
        internal SimpleAssociableChoice(XmlElement element) : base(element)
        {
            if (element.Name != "simpleAssociableChoice")
                throw new QtiException("Not a valid simple associable choice - no choice found.");
            if (!element.HasAttribute("matchMax"))
                throw new QtiException("Not a valid simple associable choice - no match max attribute found.");

            // matchMax is required and parsed with Convert.ToInt32, so a non-numeric value throws
            // a FormatException rather than a QtiException.
            MatchMax = Convert.ToInt32(element.GetAttribute("matchMax"));
            MatchMin = AttributeGetInt32(element, "matchMin", MatchMin);
        }

        /// <summary>
        /// Builds a choice with matchMax 0 and a random identifier; the text is inserted as raw
        /// XML, so it must be well-formed markup.
        /// </summary>
        public static SimpleAssociableChoice CreateFromText(string text, Random random)
        {
            string xml = string.Format("<simpleAssociableChoice identifier=\"{0}\" matchMax=\"0\">{1}</simpleAssociableChoice>", NewIdentifier(random), text);
            XmlDocument doc = new XmlDocument { InnerXml = xml };
            return new SimpleAssociableChoice(doc.DocumentElement);
        }

        /// <summary>
        /// The maximum number of times the choice may be selected as part of a single response.
        /// </summary>
        public int MatchMax { get; private set; }

        /// <summary>
        /// The minimum number of times the choice must be selected as part of a single response.
        /// </summary>
        public int MatchMin { get; private set; }

        /// <summary>
        /// Writes every attribute even when empty, so a missing matchGroup or authoringId comes out
        /// as an empty attribute.
        /// </summary>
        public override string ToString() {
            var result = $"<simpleAssociableChoice identifier=\"{Identifier}\" fixed=\"{Fixed.ToString().ToLower()}\" " +
                         $"matchMax=\"{MatchMax}\" matchMin=\"{MatchMin}\" matchGroup=\"{MatchGroup}\" " +
                         $"authoringId=\"{AuthoringId}\">";
            foreach (var child in Children) {
                result += child.QtiXml.OuterXml;
            }
            result += "</simpleAssociableChoice>";
            return result;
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
