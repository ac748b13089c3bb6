using System;
using System.Xml;
using System.Xml.Serialization;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// This class models the 'interpolationTableEntry' QTI element.
    /// </summary>
    [Serializable]
    public class InterpolationTableEntry : Qti
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="InterpolationTableEntry"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        public InterpolationTableEntry(XmlElement element)
        : base(element)
        {
            SourceValue = (float)AttributeGetFloat(element, "sourceValue", 0);
            // includeBoundary is optional and defaults to true.
            IncludeBoundary = AttributeGetBoolean(element, "includeBoundary", true);
            TargetValue = AttributeGetString(element, "targetValue");
        }
        #endregion

        public float SourceValue { get; set; }
        public bool IncludeBoundary { get; set; }
        public string TargetValue { get; set; }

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
            writer.WriteStartElement("interpolationTableEntry");
            writer.WriteAttributeString("sourceValue", XmlConvert.ToString(SourceValue));
            writer.WriteAttributeString("includeBoundary", XmlConvert.ToString(IncludeBoundary));
            writer.WriteAttributeString("targetValue", TargetValue);
            writer.WriteEndElement();
        }
        #endregion
    }
}
