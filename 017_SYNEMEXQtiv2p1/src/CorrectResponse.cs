using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// It is used to convey the correct value for a response variable.
    /// </summary>
    /// <remarks>
    /// This class models the 'correctResponse' QTI element.
    /// </remarks>
    [Serializable]
    public class CorrectResponse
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
        /// Initializes a new instance of the <see cref="CorrectResponse" /> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <exception cref="QtiException">Not a valid correct response - no data found.
        /// or
        /// Not a valid correct response - no values found.</exception>
        public CorrectResponse(XmlElement element)
            : base(element)
        {
            // The element must be named exactly correctResponse; anything else is rejected before
            // children are read.
            if (element.Name != "correctResponse")
            {
                throw new QtiException("Not a valid correct response - no data found.");
            }
            
            var values = element.SelectNodes("qti:value", NamespaceManager);
            // At least one value child is required; an empty correctResponse is rejected.
            if (values == null || values.Count == 0)
            {
                throw new QtiException("Not a valid correct response - no values found.");
            }

            Interpretation = Qti.AttributeGetString(element, "interpretation");

            Values = new List<Value>();
            foreach (XmlNode node in values)
            {
                // Every node matched by the qti:value query is an element, so the cast does not
                // yield null here.
                Values.Add(new Value(node as XmlElement));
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
            // Interpretation is read in but not written back, so it is lost on a round trip.
            writer.WriteStartElement("correctResponse");
            foreach (var value in Values)
            {
                value.WriteXml(writer);
            }
            writer.WriteEndElement();
        }
        #endregion
    }
}
