/*
 * Reads a mapping element into a default score, two optional bounds and its mapEntry children,
 * then writes them back as bounds, default and entries in document order. Each entry is parsed by
 * MapEntry, so one invalid entry makes the whole mapping fail to load.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// Maps the values of a response variable to scores; a value with no entry scores DefaultValue.
    /// </summary>
    /// <remarks>This class models the 'mapping' QTI element.</remarks>
    [Serializable]
    public class Mapping : Qti
    {
        public double? LowerBound { get; set; }
        public double? UpperBound { get; set; }
        public double DefaultValue { get; set; }
        public List<MapEntry> MapEntries { get; set; }

        public Mapping(XmlElement element)
            : base(element)
        {
            if (element.Name != "mapping")
            {
                throw new QtiException("Not a valid mapping - no data found.");
            }

            // The 0f fallback is used as the score for keys that have no entry.
            DefaultValue = AttributeGetFloat(element, "defaultValue", 0f);
            // The overload without a fallback feeds the nullable bounds, which WriteXml emits only
            // when they hold a value.
            LowerBound = AttributeGetFloat(element, "lowerBound");
            UpperBound = AttributeGetFloat(element, "upperBound");

            MapEntries = new List<MapEntry>();
            // Only direct children are scanned; nested or differently named elements are skipped.
            foreach (XmlNode node in element.ChildNodes)
            {
                // The cast filters out non-element nodes such as whitespace and comments.
                var entry = node as XmlElement;
                if (entry != null && entry.Name == "mapEntry")
                {
                    // Keys are not checked for duplicates: two entries with the same mapKey are
                    // both kept and both written back.
                    MapEntries.Add(new MapEntry(entry));
                }
            }
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("mapping");
            if (LowerBound.HasValue)
            {
                writer.WriteAttributeString("lowerBound", XmlConvert.ToString(LowerBound.Value));
            }
            if (UpperBound.HasValue)
            {
                writer.WriteAttributeString("upperBound", XmlConvert.ToString(UpperBound.Value));
            }
            // defaultValue is always written, so a source that omitted it gains defaultValue="0"
            // on a round trip.
            writer.WriteAttributeString("defaultValue", XmlConvert.ToString(DefaultValue));
            foreach (var mapEntry in MapEntries)
            {
                mapEntry.WriteXml(writer);
            }
            writer.WriteEndElement();
        }
    }
}
