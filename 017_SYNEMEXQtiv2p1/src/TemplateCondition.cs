/*
 * Builds the parsed branches of a templateCondition: one required templateIf, zero or more
 * templateElseIf branches in document order, and an optional templateElse. Each branch is parsed
 * by its own class, which throws QtiException on invalid content, so one bad branch makes the
 * whole condition fail.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
	[Serializable]
	public class TemplateCondition : Qti, ITemplateRule
	{
		public TemplateCondition(XmlElement element) : base(element)
		{
			if (element.Name != "templateCondition")
			{
				throw new QtiException("Not a valid template condition - no data found.");
			}

		    // Only the first templateIf child is used, and the qti prefix depends on
		    // NamespaceManager mapping it to the QTI namespace.
		    var templateIfNode = element.SelectSingleNode("qti:templateIf", NamespaceManager) as XmlElement;
			if (templateIfNode == null)
			{
				throw new QtiException("Not a valid template condition - no template if found.");
			}
		    TemplateIf = new TemplateIf(templateIfNode);

		    var templateElseIfNodes = element.SelectNodes("qti:templateElseIf", NamespaceManager);
		    // The list is created even when there are no else-if branches, so callers get an empty
		    // list rather than null.
		    TemplateElseIfs = new List<TemplateElseIf>();
		    if (templateElseIfNodes != null)
		    {
		        foreach (XmlNode node in templateElseIfNodes)
		        {
		            TemplateElseIfs.Add(new TemplateElseIf(node as XmlElement));
		        }
		    }
		    var templateElseNode = element.SelectSingleNode("qti:templateElse", NamespaceManager) as XmlElement;
		    if (templateElseNode != null)
		    {
		        TemplateElse = new TemplateElse(templateElseNode);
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

		public TemplateIf TemplateIf { get; set; }
		public List<TemplateElseIf> TemplateElseIfs { get; set; }
		public TemplateElse TemplateElse { get; set; }
	}
}
