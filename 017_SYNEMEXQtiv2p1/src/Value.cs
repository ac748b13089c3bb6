/*
 * Holds one QTI value: an optional field identifier, an optional base type, and its content as a
 * string. Text and CDATA children are joined, but if any other kind of child node is present, Text
 * becomes the element's inner XML instead. WriteXml writes text that starts with an
 * assessmentResult tag as CDATA and any other text as an escaped value.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1
{
	[Serializable]
	public class Value : Qti
	{
		public Value(XmlElement element)
			: base(element)
		{
			if ( element.Name != "value" )
			{
				throw new QtiException( "Not a valid value - no data found." );
			}

			var fieldIdentifier = AttributeGetString( element, "fieldIdentifier" );
 			// An empty fieldIdentifier is treated like a missing one and leaves FieldIdentifier
 			// null, so WriteXml leaves the attribute out.
 			if ( !String.IsNullOrEmpty( fieldIdentifier ) )
			{
				FieldIdentifier = fieldIdentifier;
			}

			if (element.HasAttribute("baseType"))
			{
				BaseType = AttributeGetEnum<BaseType>(element, "baseType", SYNEMEX.Qtiv2p1.Enums.BaseType.identifier);
			}

			// Text starts as an empty string, so an element with no children gives an empty value.
			Text = String.Empty;
			if ( element.HasChildNodes )
			{
			    bool isXmlNode = false;
				foreach (XmlNode node in element.ChildNodes)
				{
					switch ( node.NodeType )
					{
						case XmlNodeType.Text:
						case XmlNodeType.CDATA:
							Text += node.InnerText;
							break;

						case XmlNodeType.Comment:
						case XmlNodeType.Whitespace:
						case XmlNodeType.SignificantWhitespace:
            				break;

						default:
                            isXmlNode = true;
                            break;
					}
				}

			    if (isXmlNode)
			    {
			        string ns = "xmlns=";

			        // Removes the first "xmlns=" together with the element's namespace URI and the
			        // two quote characters. The span length is "xmlns=" plus the URI plus 2, so
			        // for the URI "urn:x" it is 6 + 5 + 2 = 13 characters.
			        string innerXml = element.InnerXml.IndexOf(ns) < 0
			            ? element.InnerXml
			            : element.InnerXml.Remove(element.InnerXml.IndexOf(ns), ns.Length + element.NamespaceURI.Length + 2);

			        Text = innerXml;
			    }

			}
		}

        public Value()
        {
            // Nothing special - only used by serialization.
        }

        public override void ReadXml(System.Xml.XmlReader reader)
		{
			throw new NotImplementedException();
		}

		public override void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteStartElement("value");
			if (FieldIdentifier != null)
			{
				writer.WriteAttributeString("fieldIdentifier", FieldIdentifier);
			}
			if (BaseType != null)
			{
				writer.WriteAttributeString("baseType", BaseType.ToString());
			}

		    if (Text.StartsWith("<assessmentResult")) // there are assessment results to write.
            {
                writer.WriteCData(Text); // We're storing a whole bunch of nodes that we want to serialize.
            }
            else
            {
                writer.WriteValue(this.Text);
            }
            writer.WriteEndElement();
        }

		public string FieldIdentifier { get; set; }
		public BaseType? BaseType { get; set; }
		public string Text { get; set; }
	}
}
