/*
 * Reads a timeLimits element into a nullable minimum time and maximum time. After the name check,
 * the constructor checks neither attribute, so both are optional.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
	[Serializable]
	public class TimeLimits : Qti
	{
		public TimeLimits(XmlElement element)
			: base(element)
		{
			if ( element.Name != "timeLimits" )
			{
				throw new QtiException( "Not a valid time limit - no data found." );
			}

			MinTime = AttributeGetInt32( element, "minTime" );
			MaxTime = AttributeGetInt32( element, "maxTime" );
		}

		public override void ReadXml(System.Xml.XmlReader reader)
		{
			throw new NotImplementedException();
		}

		public override void WriteXml(System.Xml.XmlWriter writer)
		{
			throw new NotImplementedException();
		}

		public int? MinTime { get; set; }
		public int? MaxTime { get; set; }
	}
}
