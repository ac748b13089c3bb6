/*
 * Parses the templateIf branch that TemplateCondition requires: a condition expression plus the
 * template rules of that branch. The parsing matches TemplateElseIf: a wrong element name or a
 * missing expression throws QtiException, and zero rules leaves TemplateRules empty.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
	[Serializable]
	public class TemplateIf : Qti
	{
		public TemplateIf(XmlElement element) : base(element)
		{
			if (element.Name != "templateIf")
			{
				throw new QtiException("Not a valid template if - no data found.");
			}

		    var expressionNode = element.SelectSingleNode(Abstract.Expression.XPath(), NamespaceManager) as XmlElement;
			if (expressionNode == null)
			{
				throw new QtiException("Not a valid template if - no expression found.");
			}
		    Expression = Abstract.Expression.Create(expressionNode);

		    var templateRuleNodes = element.SelectNodes(TemplateRule.XPath(), NamespaceManager);
            // The rules keep document order because the list is filled in the order in which
            // SelectNodes returns the matches.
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
