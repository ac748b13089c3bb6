/*
 * Turns one areaMapEntry XML element into a shape, an integer coordinate list and a mapped value,
 * and writes them back as XML. The constructor first checks the element name and the three
 * required attributes, then reads the shape, reads and length-checks the coordinates for the known
 * shapes, and last reads the mapped value. ReadXml throws, so entries can only be built from an
 * XmlElement.
 */
using System;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;
using System.Xml;

namespace SYNEMEX.Qtiv2p1
{
    /// <seealso cref="SYNEMEX.Qtiv2p1.Abstract.Qti" />
    [System.SerializableAttribute()]
    public class AreaMapEntry : Qti
    {
        /// <summary>
        /// Gets or sets the shape.
        /// </summary>
        /// <value>
        /// The shape.
        /// </value>
        public Shape Shape { get; set; }

        /// <summary>
        /// Gets or sets the coords.
        /// </summary>
        /// <value>
        /// The coords.
        /// </value>
        public int[] Coords { get; set; }

        /// <summary>
        /// Gets or sets the mapped value.
        /// </summary>
        /// <value>
        /// The mapped value.
        /// </value>
        public double MappedValue { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AreaMapEntry"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <exception cref="QtiException"></exception>
        public AreaMapEntry(XmlElement element)
            : base(element)
        {
            // All checks run before any parsing, so a missing attribute is reported as such rather
            // than as a bad value.
            CheckElementGuardConditions(element);

            SetShapeAndMappedValue(element);
        }

        private static void CheckElementGuardConditions(XmlElement element)
        {
            // XmlElement.Name is the qualified name, so the comparison includes any namespace
            // prefix.
            if (element.Name != "areaMapEntry") { throw new QtiException("Not a valid area map entry - no data found."); }

            if (!element.HasAttribute("shape")) { throw new QtiException("Not a valid area map entry - no shape attribute found."); }
            if (!element.HasAttribute("coords")) { throw new QtiException("Not a valid area map entry - no coords attribute found."); }
            if (!element.HasAttribute("mappedValue")) { throw new QtiException("Not a valid area map entry - no mapped value attribute found."); }
        }

        private void SetShapeAndMappedValue(XmlElement element)
        {
            // Shape.@default is passed as the fallback value for the shape.
            Shape = AttributeGetEnum(element, "shape", Shape.@default);

            // Only the four listed shapes read coords; any other shape leaves Coords null, which
            // WriteXml writes as an empty string.
            switch (Shape)
            {
                case Shape.circle:
                    Coords = AttributeGetInt32Array(element, "coords");
                    // A circle needs exactly three values, e.g. "10,20,5"; "10,20" throws.
                    if (Coords.Length != 3) { throw new QtiException("Not a valid area map entry - wrong number of coords found."); }
                    break;
                case Shape.poly:
                    Coords = AttributeGetInt32Array(element, "coords");
                    // A polygon needs at least five values: four values throw, five pass.
                    if (Coords.Length <= 4) { throw new QtiException("Not a valid area map entry - wrong number of coords found."); }
                    break;
                case Shape.rect:
                    Coords = AttributeGetInt32Array(element, "coords");
                    if (Coords.Length != 4) { throw new QtiException("Not a valid area map entry - wrong number of coords found."); }
                    break;
                case Shape.ellipse:
                    Coords = AttributeGetInt32Array(element, "coords");
                    if (Coords.Length != 4) { throw new QtiException("Not a valid area map entry - wrong number of coords found."); }
                    break;
                default:
                    break;
            }

            // The value is read as a float and widened to double, with 0 as the fallback.
            MappedValue = AttributeGetFloat(element, "mappedValue", 0f);
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("areaMapEntry");
            writer.WriteAttributeString("shape", Shape.ToString());
            // Coords {10,20,5} are written as "10,20,5".
            writer.WriteAttributeString("coords", Coords == null ? string.Empty : string.Join(",", Coords));
            // XmlConvert formats the number the same way whatever the current culture.
            writer.WriteAttributeString("mappedValue", XmlConvert.ToString(MappedValue));
            writer.WriteEndElement();
        }
    }
}
