/*
 * Turns a setOutcomeValue element into a response or outcome rule that holds the target identifier
 * and one parsed expression, and keeps the source element as QtiXml. The constructor checks in
 * order the element name, the identifier attribute and an expression child, and throws
 * QtiException on the first failure before any property is set.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
	[Serializable]
	public class SetOutcomeValue : Qti, IResponseRule, IOutcomeRule
	{
		public SetOutcomeValue(XmlElement element) : base(element)
		{
			if (element.Name != "setOutcomeValue")
			{
				throw new QtiException("Not a valid set outcome value - no data found.");
			}

			if (!element.HasAttribute("identifier"))
			{
				throw new QtiException("Not a valid set outcome value - no identifier attribute found.");
			}

		    // Only the first node that matches the expression XPath becomes the rule's expression;
		    // any later matches are ignored.
		    var expressionNode = element.SelectSingleNode(Abstract.Expression.XPath(), NamespaceManager) as XmlElement;
			if (expressionNode == null)
			{
				throw new QtiException("Not a valid set outcome value - no expression found.");
			}
		    Expression = Abstract.Expression.Create(expressionNode);
            Identifier = AttributeGetString(element, "identifier");

            QtiXml = element;
		}

	    public string Identifier { get; set; }
        public XmlElement QtiXml { get; private set; }
	    public IExpression Expression { get; set; }

        public override void ReadXml(System.Xml.XmlReader reader)
		{
			throw new NotImplementedException();
		}

		public override void WriteXml(System.Xml.XmlWriter writer)
		{
			throw new NotImplementedException();
		}
	}
}
