namespace SYNEMEX.Qtiv2p1.Interactions
{
    using System;
    using System.Xml;
    using SYNEMEX.Qtiv2p1.Abstract;

    /// <summary>
    /// Reads a placementInteraction with only its base value. It cannot be read from or written to
    /// XML through ReadXml or WriteXml.
    /// </summary>
    public class PlacementInteraction : BlockInteraction
    {
        /// <summary>
        /// Gets or sets the base.
        /// </summary>
        public int Base { get; set; }

        /// <summary>
        /// Gets or sets the string identifier.
        /// </summary>
        public string StringIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the content package.
        /// </summary>
        public ContentPackage ContentPackage { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlacementInteraction"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        public PlacementInteraction(XmlElement element) : this(element, null)
        {
        }
        public PlacementInteraction(XmlElement element, ContentPackage contentPackage) : base(element)
        {
            if (element.Name != "placementInteraction")
            {
                throw new QtiException("Not a valid placement interaction - no interaction found.");
            }

            this.ContentPackage = contentPackage;
            // base defaults to 10 when the attribute is absent.
            this.Base = Qti.AttributeGetInt32(element, "base", 10);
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
        /// <exception cref="NotImplementedException"></exception>
        public override void WriteXml(XmlWriter writer)
        {
            throw new NotImplementedException();
        }
    }
}
