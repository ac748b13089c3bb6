/*
 * Reads a stylesheet reference from XML and writes it back as a stylesheet element. The href and
 * type attributes are required and are checked before any property is set, while media and title
 * are optional.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
	[Serializable]
	public class Stylesheet : Qti
	{
		public Stylesheet(XmlElement element) : base(element)
		{
			if (element.Name != "stylesheet")
			{
				throw new QtiException("Not a valid stylesheet - no data found.");
			}

            if (!element.HasAttribute("href"))
			{
				throw new QtiException("Not a valid stylesheet - no href attribute found.");
			}

            if (!element.HasAttribute("type"))
			{
				throw new QtiException("Not a valid stylesheet - no type attribute found.");
			}

            Href = AttributeGetString(element, "href");
            Type = AttributeGetString(element, "type");
            // Media and Title may be missing from the element, and WriteXml leaves either one out
            // when it is null or empty, so an empty attribute is not written back.
            Media = AttributeGetString(element, "media");
            Title = AttributeGetString(element, "title");
		}

		public override void ReadXml(System.Xml.XmlReader reader)
		{
			throw new NotImplementedException();
		}

		public override void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteStartElement("stylesheet");
			// href and type are written without a check, which matches the constructor's rule that
			// both must be present.
			writer.WriteAttributeString("href", Href);
			writer.WriteAttributeString("type", Type);
			if (!string.IsNullOrEmpty(Media))
			{
				writer.WriteAttributeString("media", Media);
			}
			if (!string.IsNullOrEmpty(Title))
			{
				writer.WriteAttributeString("title", Title);
			}
			writer.WriteEndElement();
		}

		public string Href { get; set; }
		public string Type { get; set; }
		public string Media { get; set; }
		public string Title { get; set; }
	}
}
