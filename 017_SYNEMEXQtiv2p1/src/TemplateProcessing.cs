/*
 * Parses templateProcessing into the ordered list of its template rules and keeps the source
 * element for output. At least one rule is required, or construction throws QtiException.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
	[Serializable]
	public class TemplateProcessing : Qti
	{
		public TemplateProcessing(XmlElement element) : base(element)
		{
			if (element.Name != "templateProcessing")
			{
				throw new QtiException("Not a valid template processing - no data found.");
			}

            var templateRuleNodes = element.SelectNodes(TemplateRule.XPath(), NamespaceManager);
		    // A null or empty match list is rejected, so after construction TemplateRules holds
		    // one or more entries.
		    if (templateRuleNodes == null || templateRuleNodes.Count < 1)
			{
				throw new QtiException("Not a valid template processing - no template rule found.");
			}

            TemplateRules = new List<ITemplateRule>();
            foreach (XmlNode node in templateRuleNodes)
            {
                TemplateRules.Add(TemplateRule.Create(node as XmlElement));
            }
            // QtiXml is assigned only after every rule has parsed, and WriteXml depends on it not
            // being null.
            QtiXml = element;
		}

		public override void ReadXml(System.Xml.XmlReader reader)
		{
			throw new NotImplementedException();
		}

		public override void WriteXml(System.Xml.XmlWriter writer)
		{
			// Written back from the element as read, so changes to TemplateRules are not written.
			QtiXml.WriteTo(writer);
		}

        public List<ITemplateRule> TemplateRules { get; set; }
        public XmlElement QtiXml { get; private set; }
	}
}
