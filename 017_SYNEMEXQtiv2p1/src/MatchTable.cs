/*
 * Reads a matchTable element into a dictionary from integer source values to target strings,
 * requiring at least one entry, and writes the table back with its optional default value. Entries
 * are found through the inherited namespace manager, so only children in the namespace bound to
 * the qti prefix count.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// A lookup table that maps whole numbers (sourceValue) to target values.
    /// </summary>
    /// <remarks>This class models the 'matchTable' QTI element.</remarks>
    [Serializable]
    public class MatchTable : LookupTable
    {
        /// <summary>
        /// sourceValue to targetValue, in document order.
        /// </summary>
        public Dictionary<int, string> MatchTableEntries { get; set; }

        public MatchTable(XmlElement element)
            : base(element)
        {
            if (element.Name != "matchTable")
            {
                throw new QtiException("Not a valid match table - no data found.");
            }
            // The qti prefix must resolve through NamespaceManager; entries in no namespace are
            // not matched.
            var entries = element.SelectNodes("qti:matchTableEntry", NamespaceManager);
            // An empty table is rejected, so MatchTableEntries always has at least one key after
            // construction.
            if (entries == null || entries.Count < 1)
            {
                throw new QtiException("Not a valid match table - no match table entry found.");
            }
            MatchTableEntries = new Dictionary<int, string>();
            foreach (XmlElement entry in entries)
            {
                // The indexer overwrites, so for entries 1→"a" then 1→"b" the table ends as {1:
                // "b"}; a missing sourceValue falls back to key 0.
                MatchTableEntries[AttributeGetInt32(entry, "sourceValue", 0)] = AttributeGetString(entry, "targetValue");
            }
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("matchTable");
            // DefaultValue comes from the lookup table base; null and empty both leave the
            // attribute out.
            if (!string.IsNullOrEmpty(DefaultValue))
            {
                writer.WriteAttributeString("defaultValue", DefaultValue);
            }
            foreach (var entry in MatchTableEntries)
            {
                writer.WriteStartElement("matchTableEntry");
                // XmlConvert gives the invariant integer text, e.g. -3 becomes "-3".
                writer.WriteAttributeString("sourceValue", XmlConvert.ToString(entry.Key));
                writer.WriteAttributeString("targetValue", entry.Value);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }
}
