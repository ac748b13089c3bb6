/*
 * A body element for XHTML markup that writes itself back by copying its stored source XML, and
 * counts interactions by adding up the counts of its child body elements.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1.Xhtml
{
	[Serializable]
	public class XhtmlElement
		: BodyElement
	{
		public XhtmlElement(XmlElement node) : base(node)
		{
		}

		public override void ReadXml(System.Xml.XmlReader reader)
		{
			throw new NotImplementedException();
		}

		public override void WriteXml(System.Xml.XmlWriter writer)
		{
            QtiXml.WriteTo(writer);
        }

        public override int InteractionCount
        {
	        get
	        {
                var count = 0;
                // Each child adds its own count, so nested XhtmlElement children add their
                // children's counts in turn.
                foreach( BodyElement b in Children )
                {
	                count += b.InteractionCount;
                }
                return count;
	        }
        }
    }
}
