/*
 * Represents a testResult as an identifier, a datestamp and a list of item variables, either read
 * from XML or built empty, and writes it back as a testResult element. When reading, the
 * identifier and datestamp attributes are required, and a missing one throws QtiException.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    [KnownType(typeof(TestResult))]
	public class TestResult : Qti
	{
		/// <summary>
		/// Leaves Identifier null and Datestamp at DateTime.MinValue, but creates an empty
		/// ItemVariables list so that WriteXml can loop over it.
		/// </summary>
		public TestResult()
		{
		    ItemVariables = new System.Collections.Generic.List<ItemVariable>();
		}

		public TestResult(XmlElement element)
			: base(element)
		{
			if ( element.Name != "testResult" )
			{
				throw new QtiException( "Not a valid test result - no data found" );
			}

			if ( !element.HasAttribute( "identifier" ) )
			{
				throw new QtiException( "Not a valid assessment item - no identifier attribute found." );
			}
			Identifier = element.GetAttribute( "identifier" );

			if ( !element.HasAttribute( "datestamp" ) )
			{
				throw new QtiException( "Not a valid assessment item - no datestamp attribute found." );
			}
			Datestamp = AttributeGetDateTime( element, "datestamp" );

		    ItemVariables = GetItemVariables(element);
		}

		public override void ReadXml(System.Xml.XmlReader reader)
		{
			throw new NotImplementedException();
		}

		public override void WriteXml(System.Xml.XmlWriter writer)
		{
            writer.WriteStartElement("testResult");
            writer.WriteAttributeString("identifier", Identifier);            
            // "u" writes the universal sortable form, e.g. 2000-01-02 03:04:05Z, which the reader
            // takes back unconverted; so only a local time is converted to UTC first.
            writer.WriteAttributeString("datestamp", (Datestamp.Kind == DateTimeKind.Local ? Datestamp.ToUniversalTime() : Datestamp).ToString("u"));
            
		    // Each variable writes itself inside the testResult element, in list order.
		    foreach (var r in ItemVariables)
		    {
		        r.WriteXml(writer);
		    }

            writer.WriteEndElement();
		}

		public string Identifier { get; set; }
		public DateTime Datestamp { get; set; }
		public System.Collections.Generic.List<ItemVariable> ItemVariables { get; set; }
	}
}
