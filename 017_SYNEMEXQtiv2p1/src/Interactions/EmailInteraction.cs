namespace SYNEMEX.Qtiv2p1.Interactions
{
    using System;
    using System.Xml;

    using SYNEMEX.Qtiv2p1.Abstract;

    /// <summary>
    /// Email variant of an extended text interaction. The base constructor runs first, so the
    /// element must already be an extendedTextInteraction before the useEmail check here is
    /// reached.
    /// </summary>
    public class EmailInteraction : ExtendedTextInteraction
    {
        /// <summary>
        /// Gets or sets a value indicating whether using email.
        /// </summary>
        protected bool useEmail;

        /// <summary>
        /// Gets or sets a value indicating whether using email.
        /// </summary>
        public bool UsingEmail
        {
            get
            {
                return this.useEmail;
            }

            set
            {
                this.useEmail = value;
            }
        }

        /// <summary>
        /// Gets or sets the question identifier.
        /// </summary>
        public string QuestionIdentifier { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailInteraction"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        public EmailInteraction(XmlElement element) : this(element, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailInteraction"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="contentPackage">The content package.</param>
        public EmailInteraction(XmlElement element, ContentPackage contentPackage) : base(element, contentPackage)
        {
            // useEmail is mandatory. Without it the element is rejected instead of defaulting to
            // false.
            if (!element.HasAttribute("useEmail"))
            {
                throw new QtiException("Not a valid email interaction - no useEmail attribute found.");
            }

            var valueAttribute = element.GetAttribute("useEmail");
            // Convert.ToBoolean accepts only "True" or "False" in any letter case. XML-style "1"
            // or "0" throws a FormatException.
            this.UsingEmail = Convert.ToBoolean(valueAttribute);
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("extendedTextInteraction");
            writer.WriteAttributeString("responseIdentifier", this.ResponseIdentifier);
            // The email variant is written back as a plain extendedTextInteraction. This display
            // type attribute is the only marker that tells it apart from other text interactions.
            writer.WriteAttributeString("SYNEMEXDisplayType", "email");
            writer.WriteAttributeString("expectedLines", 1.ToString());
            // Lowercased so that the output reads "true" or "false", which is both XML boolean
            // style and what the constructor reads back.
            writer.WriteAttributeString("useEmail", this.UsingEmail.ToString().ToLower());

            this.Prompt.WriteXml(writer);

            writer.WriteEndElement();
        }
    }
}
