/*
 * Parses a setTemplateValue element into a template rule that holds an identifier and one
 * expression. The checks run in order (element name, identifier attribute, expression child), and
 * each failure throws QtiException, so construction fails unless both the attribute and an
 * expression exist. Unlike SetOutcomeValue, the source element is not kept.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
	[Serializable]
	public class SetTemplateValue : Qti, ITemplateRule
	{
		public SetTemplateValue(XmlElement element) : base(element)
		{
			if (element.Name != "setTemplateValue")
			{
				throw new QtiException("Not a valid set template value - no data found.");
			}

			if (!element.HasAttribute("identifier"))
			{
				throw new QtiException("Not a valid set template value - no identifier attribute found.");
			}

		    var expressionNode = element.SelectSingleNode(Abstract.Expression.XPath(), NamespaceManager) as XmlElement;
			if (expressionNode == null)
			{
				throw new QtiException("Not a valid set template value - no expression found.");
			}
		    Expression = Abstract.Expression.Create(expressionNode);
            Identifier = AttributeGetString(element, "identifier");
        }

        public string Identifier { get; set; }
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
