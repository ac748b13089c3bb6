/*
 * Parses a templateElseIf branch into one required condition expression and the template rules of
 * that branch, collected in document order. Construction throws QtiException when the element name
 * is wrong or no expression child is found, but an empty rule list is allowed.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
	[Serializable]
	public class TemplateElseIf : Qti
	{
		public TemplateElseIf(XmlElement element) : base(element)
		{
			if (element.Name != "templateElseIf")
			{
				throw new QtiException("Not a valid template else if - no data found.");
			}

		    // The first node that matches Expression.XPath() becomes the condition and is turned
		    // into an IExpression by Expression.Create.
		    var expressionNode = element.SelectSingleNode(Abstract.Expression.XPath(), NamespaceManager) as XmlElement;
			if (expressionNode == null)
			{
				throw new QtiException("Not a valid template else if - no expression found.");
			}
		    Expression = Abstract.Expression.Create(expressionNode);

		    var templateRuleNodes = element.SelectNodes(TemplateRule.XPath(), NamespaceManager);
            this.TemplateRules = new List<ITemplateRule>();
		    if (templateRuleNodes != null)
		    {
		        foreach (XmlNode node in templateRuleNodes)
		        {
		            TemplateRules.Add(TemplateRule.Create(node as XmlElement));
		        }
		    }
		}

		public override void ReadXml(System.Xml.XmlReader reader)
		{
			throw new NotImplementedException();
		}

		public override void WriteXml(System.Xml.XmlWriter writer)
		{
			throw new NotImplementedException();
		}

		public IExpression Expression { get; set; }
        public List<ITemplateRule> TemplateRules { get; set; }
    }
}
