namespace SYNEMEX.Qtiv2p1.Interactions
{
    using System.Xml;

    /// <summary>
    /// Numerical variant of an extended text interaction. When correctValue is present, answers are
    /// compared automatically; otherwise the answer is marked by hand.
    /// </summary>
    public class NumericalInteraction : ExtendedTextInteraction
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="NumericalInteraction"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        public NumericalInteraction(XmlElement element) : this(element, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NumericalInteraction"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="contentPackage">The content package.</param>
        public NumericalInteraction(XmlElement element, ContentPackage contentPackage) : base(element, contentPackage)
        {
            if (element.HasAttribute("correctValue"))
            {
                this.CorrectValue = element.GetAttribute("correctValue");
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can be manually marked.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can be manually marked; otherwise, <c>false</c>.
        /// </value>
        public override bool CanBeManuallyMarked
        {
            get
            {
                // Manual marking is offered only when no correct value was read from the element.
                return this.CorrectValue == null;
            }
        }

        /// <summary>
        /// Write XML
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("extendedTextInteraction");
            writer.WriteAttributeString("responseIdentifier", this.ResponseIdentifier);
            // The display type marks this as numerical on output. correctValue is written only
            // when set, so parsing the output back gives the same CanBeManuallyMarked result.
            writer.WriteAttributeString("SYNEMEXDisplayType", "numerical");

            if (this.CorrectValue != null)
            {
                writer.WriteAttributeString("correctValue", this.CorrectValue.ToString());
            }

            this.Prompt.WriteXml(writer);

            writer.WriteEndElement();
        }
    }
}
