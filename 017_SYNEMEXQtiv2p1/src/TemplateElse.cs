/*
 * Parses a templateElse element into its template rules, each built by TemplateRule.Create from
 * the nodes that match TemplateRule.XPath(), kept in document order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
	[Serializable]
	public class TemplateElse : Qti
	{
		public TemplateElse(XmlElement element) : base(element)
		{
			if (element.Name != "templateElse")
			{
				throw new QtiException("Not a valid template else - no data found.");
			}

		    var templateRuleNodes = element.SelectNodes(TemplateRule.XPath(), NamespaceManager);
            // Unlike TemplateProcessing, zero rules is accepted here and gives an empty list.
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

        public List<ITemplateRule> TemplateRules { get; set; }
	}
}
