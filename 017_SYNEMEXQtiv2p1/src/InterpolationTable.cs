using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// The interpolationTable Qti class maps numeric source values onto target values.
    /// </summary>
    /// <remarks>
    /// This class models the 'interpolationTable' QTI element.
    /// </remarks>
    [Serializable]
    public class InterpolationTable : LookupTable
    {
        #region Properties

        /// <summary>
        /// Gets or sets the interpolation table entries.
        /// </summary>
        /// <value>
        /// The interpolation table entries.
        /// </value>
        public List<InterpolationTableEntry> InterpolationTableEntries { get; set; }

        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="InterpolationTable"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <exception cref="QtiException">Not a valid interpolation table - no data found.
        /// or
        /// Not a valid interpolation table - no interpolation table entry found.</exception>
        public InterpolationTable(XmlElement element)
                    : base(element)
        {
            // Only the element name is checked; the base lookup table reads the rest.
            if (element.Name != "interpolationTable")
            {
                throw new QtiException("Not a valid interpolation table - no data found.");
            }
            var interpolationTableEntry = element.SelectNodes("qti:interpolationTableEntry", NamespaceManager);
            // At least one interpolationTableEntry is required.
            if (interpolationTableEntry == null || interpolationTableEntry.Count < 1)
            {
                throw new QtiException("Not a valid interpolation table - no interpolation table entry found.");
            }
            InterpolationTableEntries = new List<InterpolationTableEntry>();
            foreach (var entry in interpolationTableEntry)
            {
                // The query matches elements only, so the cast does not yield null.
                InterpolationTableEntries.Add(new InterpolationTableEntry(entry as XmlElement));
            }
        }
        #endregion
        #region Xml Serialisation
        /// <summary>
        /// Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader" /> stream from which the object is deserialized.</param>
        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Xml.XmlWriter" /> stream to which the object is serialized.</param>
        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("interpolationTable");
            if (!string.IsNullOrEmpty(DefaultValue))
            {
                writer.WriteAttributeString("defaultValue", DefaultValue);
            }
            foreach (var entry in InterpolationTableEntries)
            {
                entry.WriteXml(writer);
            }
            writer.WriteEndElement();
        }
        #endregion

    }
}
