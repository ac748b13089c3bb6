/*
 * Parses a setDefaultValue template rule into an identifier and an expression. Checks run in a
 * fixed order, element name, then identifier attribute, then an expression child built by
 * Expression.Create, and the identifier is read only after all three succeed. ReadXml and WriteXml
 * throw NotImplementedException.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class SetDefaultValue : Qti, ITemplateRule
    {
        public string Identifier { get; set; }

        public IExpression Expression { get; set; }

        public SetDefaultValue(XmlElement element) : base(element)
        {
            if (element.Name != "setDefaultValue")
                throw new QtiException("Not a valid set default value - no data found.");

            if (!element.HasAttribute("identifier"))
                throw new QtiException("Not a valid set default value - no identifier attribute found.");

            // Extra matching children beyond the first are ignored; none at all throws
            // QtiException.
            XmlElement expressionElement = element.SelectSingleNode(Abstract.Expression.XPath(), NamespaceManager) as XmlElement;
            if (expressionElement == null)
                throw new QtiException("Not a valid set default value - no expression found.");
            Expression = Abstract.Expression.Create(expressionElement);

            Identifier = AttributeGetString(element, "identifier");
        }

        // not yet implemented
        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        // not yet implemented
        public override void WriteXml(XmlWriter writer)
        {
            throw new NotImplementedException();
        }
    }
}
