#region using

using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;
using System;
using System.Collections.Generic;
using System.Xml;

#endregion

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// Defines how a container (usually of type integer) that has been processed
    /// by a preceding response rule is mapped as a floating point value using
    /// the specified areas. A container with more than one values or null value
    /// is not transformed by this rule.
    /// </summary>
    /// <seealso cref="Qti" />
    [System.SerializableAttribute()]
    public class AreaMapping : Qti
    {
        #region Attributes to Properties


        /// <summary>
        /// Gets or sets the lower bound.
        /// </summary>
        /// <value>
        /// The lower bound.
        /// </value>
        public double? LowerBound { get; set; }

        /// <summary>
        /// Gets or sets the upper bound.
        /// </summary>
        /// <value>
        /// The upper bound.
        /// </value>
        public double? UpperBound { get; set; }

        /// <summary>
        /// Gets or sets the value to be returned if no area matches.
        /// </summary>
        /// <value>
        /// The default value.
        /// </value>
        public double DefaultValue { get; set; }

        /// <summary>
        /// Gets or sets the area map entries.
        /// </summary>
        /// <value>
        /// The area map entries.
        /// </value>
        public List<AreaMapEntry> AreaMapEntries { get; set; }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="AreaMapping"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <exception cref="QtiException"></exception>
        public AreaMapping(XmlElement element)
            : base(element)
        {
            // The name check runs first, so an element with any other name throws before any
            // attribute or child is read.
            if (element.Name != "areaMapping") { throw new QtiException("Not a valid area mapping - no data found."); }

            // A default value is required; the 0f fallback is used only if the attribute is
            // present but cannot be parsed.
            if (!element.HasAttribute("defaultValue")) { throw new QtiException("Not a valid area mapping - no default value attribute found."); }
            DefaultValue = AttributeGetFloat(element, "defaultValue", 0f);

            // Only areaMapEntry children in the namespace mapped to the "qti" prefix are selected;
            // entries in any other namespace are not found here.
            var nodes = element.SelectNodes("qti:areaMapEntry", NamespaceManager);
            // A mapping with no entries is rejected, so AreaMapEntries always holds at least one
            // item after construction.
            if (nodes == null || nodes.Count == 0) { throw new QtiException("Not a valid area mapping - no area map entries found."); }

            AreaMapEntries = new List<AreaMapEntry>();
            // Entries keep their document order, and the first malformed entry throws, so no
            // partly built mapping is returned.
            foreach (XmlNode n in nodes)
            {
                AreaMapEntries.Add(new AreaMapEntry(n as XmlElement));
            }

            // The bounds are optional and are read without a fallback, so LowerBound and
            // UpperBound can stay null.
            LowerBound = AttributeGetFloat(element, "lowerBound");
            UpperBound = AttributeGetFloat(element, "upperBound");
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("areaMapping");
            if (LowerBound.HasValue)
            {
                writer.WriteAttributeString("lowerBound", XmlConvert.ToString(LowerBound.Value));
            }
            if (UpperBound.HasValue)
            {
                writer.WriteAttributeString("upperBound", XmlConvert.ToString(UpperBound.Value));
            }
            writer.WriteAttributeString("defaultValue", XmlConvert.ToString(DefaultValue));
            foreach (var areaMapEntry in AreaMapEntries)
            {
                areaMapEntry.WriteXml(writer);
            }
            writer.WriteEndElement();
        }
    }
}
