using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1.Interactions
{
    /// <summary>
    /// Hottext interaction. It needs maxChoices and at least two hottext choices.
    /// </summary>
    [Serializable]
    public class HottextInteraction : BlockInteraction
    {
        /// <summary>
        /// Gets or sets the maximum number of choices that can be chosen.
        /// </summary>
        public int MaxChoices { get; set; }

        /// <summary>
        /// Gets or sets the minimum number of choices that may be chosen.
        /// </summary>
        public int MinChoices { get; set; }

        /// <summary>
        /// Gets or sets the content package.
        /// </summary>
        public ContentPackage ContentPackage { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HottextInteraction"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        public HottextInteraction(XmlElement element) : this(element, null)
        {
        }
        public HottextInteraction(XmlElement element, ContentPackage contentPackage) : base(element)
        {
            if (element.Name != "hottextInteraction")
            {
                throw new QtiException("Not a valid hottext interaction - no interaction found.");
            }

            if (!element.HasAttribute("maxChoices"))
            {
                throw new QtiException("Not a valid hottext interaction - no max choices attribute found.");
            }

            var choices = element.SelectNodes("descendant::qti:hottext", NamespaceManager);
            if (choices == null || choices.Count < 2)
            {
                throw new QtiException("Not a valid hottext interaction - not enough choices found.");
            }

            this.ContentPackage = contentPackage;
            // Convert.ToInt32 throws FormatException on a non-numeric maxChoices value.
            this.MaxChoices = Convert.ToInt32(element.GetAttribute("maxChoices"));
            this.MinChoices = Qti.AttributeGetInt32(element, "minChoices", 0);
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
