using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// Sets the outcome named by Identifier by looking the value of Expression up in that
    /// outcome's declared lookup table.
    /// </summary>
    /// <remarks>This class models the 'lookupOutcomeValue' QTI element.</remarks>
    [Serializable]
    public class LookupOutcomeValue : Qti, IResponseRule, IOutcomeRule
    {
        public string Identifier { get; set; }
        public IExpression Expression { get; set; }
        public XmlElement QtiXml { get; private set; }

        public LookupOutcomeValue(XmlElement element) : base(element)
        {
            if (element.Name != "lookupOutcomeValue")
                throw new QtiException("Not a valid lookup outcome value - no data found.");
            if (!element.HasAttribute("identifier"))
                throw new QtiException("Not a valid lookup outcome value - no identifier attribute found.");

            var expressionNode = element.SelectSingleNode(Abstract.Expression.XPath(), NamespaceManager) as XmlElement;
            if (expressionNode == null)
                throw new QtiException("Not a valid lookup outcome value - no expression found.");

            Expression = Abstract.Expression.Create(expressionNode);
            Identifier = AttributeGetString(element, "identifier");
            QtiXml = element;
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            QtiXml.WriteTo(writer);
        }
    }
}
