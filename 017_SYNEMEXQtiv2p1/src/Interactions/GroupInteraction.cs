namespace SYNEMEX.Qtiv2p1.Interactions
{
    using System;
    using System.Xml;
    using SYNEMEX.Qtiv2p1.Abstract;

    /// <summary>
    /// Reads a groupInteraction and the id of its selected group. It cannot be written back: both
    /// ReadXml and WriteXml throw.
    /// </summary>
    public class GroupInteraction : BlockInteraction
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
        public Guid SelectedGroupId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupInteraction"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        public GroupInteraction(XmlElement element) : this(element, null)
        {
        }
        public GroupInteraction(XmlElement element, ContentPackage contentPackage) : base(element)
        {
            if (element.Name != "groupInteraction")
            {
                throw new QtiException("Not a valid group interaction - no interaction found.");
            }

            this.ContentPackage = contentPackage;
            // base defaults to 10 when the attribute is absent.
            this.Base = Qti.AttributeGetInt32(element, "base", 10);

            // Only the first qti:group child is read. Any further groups are ignored.
            var childNode = element.SelectSingleNode("qti:group", NamespaceManager);
            if (childNode != null && childNode.Attributes != null)
            {
                // Throws if the group has no id attribute, because the indexer then returns null.
                // Also throws a FormatException if the value is not a Guid. Without a group child,
                // SelectedGroupId stays Guid.Empty.
                SelectedGroupId = new Guid(childNode.Attributes["id"].Value);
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
        /// <exception cref="NotImplementedException"></exception>
        public override void WriteXml(XmlWriter writer)
        {
            throw new NotImplementedException();
        }
    }
}
