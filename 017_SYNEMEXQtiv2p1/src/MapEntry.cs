/*
 * Reads one mapEntry element into a key string and a numeric score, rejecting the element unless
 * it is named mapEntry and carries both attributes, and writes the same element back from the two
 * properties.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// One entry of a mapping: a response value (mapKey) and the score it maps to (mappedValue).
    /// </summary>
    [Serializable]
    public class MapEntry : Qti
    {
        public string MapKey { get; set; }
        public double MappedValue { get; set; }

        public MapEntry(XmlElement element)
            : base(element)
        {
            // Name is the qualified name, so a prefixed element such as qti:mapEntry fails this
            // check.
            if (element.Name != "mapEntry")
            {
                throw new QtiException("Not a valid map entry - no data found.");
            }
            // Only presence is tested, so mapKey="" passes and is kept as an empty key.
            if (!element.HasAttribute("mapKey"))
            {
                throw new QtiException("Not a valid map entry - no map key attribute found.");
            }
            if (!element.HasAttribute("mappedValue"))
            {
                throw new QtiException("Not a valid map entry - no mapped value attribute found.");
            }
            MapKey = element.GetAttribute("mapKey");
            // Presence was checked above, so the 0f fallback never stands for a missing attribute
            // here.
            MappedValue = AttributeGetFloat(element, "mappedValue", 0f);
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("mapEntry");
            writer.WriteAttributeString("mapKey", MapKey);
            // XmlConvert writes the invariant XML form, e.g. 0.5 becomes "0.5" whatever the thread
            // culture.
            writer.WriteAttributeString("mappedValue", XmlConvert.ToString(MappedValue));
            writer.WriteEndElement();
        }
    }
}
