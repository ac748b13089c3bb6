using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1.Interactions
{
    /// <summary>
    /// Upload interaction. The type attribute is read into MimeType, but WriteXml always writes
    /// type "any".
    /// </summary>
    [Serializable]
    public class UploadInteraction : BlockInteraction
    {
        /// <summary>
        /// Gets or sets the MIME type.
        /// </summary>
        public string MimeType { get; set; }

        /// <summary>
        /// Gets or sets the content package.
        /// </summary>
        public ContentPackage ContentPackage { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UploadInteraction"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        public UploadInteraction(XmlElement element) : this(element, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UploadInteraction"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="contentPackage">The content package.</param>
        public UploadInteraction(XmlElement element, ContentPackage contentPackage) : base(element)
        {
            if (element.Name != "uploadInteraction")
            {
                throw new QtiException("Not a valid choice interaction - no interaction found.");
            }

            this.ContentPackage = contentPackage;
            if (element.HasAttribute("type"))
            {
                this.MimeType = element.GetAttribute("type");
            }
        }

        /// <summary>
        /// Reads the XML.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <exception cref="NotImplementedException"></exception>
        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("uploadInteraction");
            writer.WriteAttributeString("responseIdentifier", this.ResponseIdentifier);
            // The stored MimeType is not written back; the output always says "any".
            writer.WriteAttributeString("type", "any");
            this.Prompt.WriteXml(writer);
            writer.WriteEndElement();
        }
    }
}
