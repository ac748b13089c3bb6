using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// It is used to convey the default value for a response variable.
    /// </summary>
    /// <remarks>This class models the 'defaultValue' QTI element.</remarks>
    [Serializable]
    public class DefaultValue 
        : Qti
    {
        #region Properties

        /// <summary>
        /// Gets or sets the interpretation.
        /// </summary>
        /// <value>
        /// The interpretation.
        /// </value>
        public string Interpretation { get; set; }
        /// <summary>
        /// Gets or sets the values.
        /// </summary>
        /// <value>
        /// The values.
        /// </value>
        public List<Value> Values { get; set; }

        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultValue"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <exception cref="QtiException">Not a valid default value - no values found.</exception>
        public DefaultValue(XmlElement element)
            : base(element)
        {
            // Only the element name is checked, so a defaultValue in any namespace passes.
            if (element.Name != "defaultValue")
            {
                throw new QtiException("Not a valid default value - no data found.");
            }

            var values = element.SelectNodes("qti:value", NamespaceManager);
            // At least one value child is required; an empty defaultValue element throws.
            if (values == null || values.Count == 0)
            {
                throw new QtiException("Not a valid default value - no values found.");
            }

            Interpretation = Qti.AttributeGetString(element, "interpretation");

            Values = new List<Value>();
            foreach (XmlNode node in values)
            {
                Values.Add(new Value(node as XmlElement));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultValue"/> class.
        /// </summary>
        public DefaultValue()
        {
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
            writer.WriteStartElement("defaultValue");
            // Interpretation is written only when it has non-whitespace text, so an empty
            // attribute is not emitted.
            if(!string.IsNullOrWhiteSpace(Interpretation))
                writer.WriteAttributeString("interpretation", Interpretation);

            foreach (var value in Values)
            {
                value.WriteXml(writer);
            }
            writer.WriteEndElement();
        }
        #endregion

    }
}
