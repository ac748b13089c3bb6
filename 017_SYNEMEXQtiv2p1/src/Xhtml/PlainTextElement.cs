/*
 * Wraps an XML node as a body element whose Text is the node's inner text; it holds no
 * interactions, so InteractionCount is 0.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1.Xhtml
{
	[Serializable]
	public class PlainTextElement
		: BodyElement
	{
		public PlainTextElement(XmlNode node) : base(node)
		{
			Text = node.InnerText;
		}

		public string Text { get; private set; }

		public override void ReadXml(System.Xml.XmlReader reader)
		{
			throw new NotImplementedException();
		}

		public override void WriteXml(System.Xml.XmlWriter writer)
		{
			throw new NotImplementedException();
		}

        public override int InteractionCount
        {
            get { return 0; }
        }
    }
}
