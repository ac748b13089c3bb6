using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// Represents a collection of session identifiers that were in use at the time an event took place.
    /// </summary>
    [Serializable]
    [KnownType(typeof(Context))]
    public class Context : Qti
    {
        #region Properties
        /// <summary>
        /// Gets or sets the session identifiers.
        /// </summary>
        /// <value>
        /// The session identifiers.
        /// </value>
        public List<SessionIdentifier> SessionIdentifiers { get; set; }
        /// <summary>
        /// Gets or sets the identification.
        /// </summary>
        /// <value>
        /// The identification.
        /// </value>
        public Identification Identification { get; set; }
        /// <summary>
        /// Gets or sets the sourced identifier.
        /// </summary>
        /// <value>
        /// The sourced identifier.
        /// </value>
        public string SourcedId { get; set; }

        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="Context" /> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <exception cref="QtiException">Not a valid context - no data found.</exception>
        public Context(XmlElement element)
            : base(element)
        {
            // Only the element name is checked, not its namespace.
            if (element.Name != "context")
            {
                throw new QtiException("Not a valid context - no data found.");
            }

            // A missing sourcedID attribute gives an empty string, not null.
            SourcedId = element.GetAttribute("sourcedID");

            SessionIdentifiers = GetSessionIdentifiers(element);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Context"/> class.
        /// </summary>
        public Context()
        {
            // Starts with an empty list so WriteXml can enumerate it without a null check.
            SessionIdentifiers = new List<SessionIdentifier>();
        }
        #endregion
        #region XML Serialisation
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
            writer.WriteStartElement("context");
            // The attribute is always written, even when SourcedId is empty.
            writer.WriteAttributeString("sourcedID", SourcedId);
            foreach (var s in SessionIdentifiers)
                s.WriteXml(writer);

            // Identification is optional and omitted from the output when null; the element
            // constructor never sets it.
            if (Identification != null)
                Identification.WriteXml(writer);
            writer.WriteEndElement();
        }
        #endregion


    }
}
