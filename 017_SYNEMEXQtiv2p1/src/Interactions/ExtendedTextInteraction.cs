using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1.Interactions
{
    /// <summary>
    /// Base class for text-entry interactions. Subclasses call this constructor, so the element
    /// name must be extendedTextInteraction for all of them.
    /// </summary>
    [Serializable]
    public class ExtendedTextInteraction : BlockInteraction
    {
        public string CorrectValue { get; set; }

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedTextInteraction"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        public ExtendedTextInteraction(XmlElement element) : this(element, null)
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedTextInteraction"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="contentPackage">The content package.</param>
        public ExtendedTextInteraction(XmlElement element, ContentPackage contentPackage) : base(element)
        {
            if (element.Name != "extendedTextInteraction")
            {
                throw new QtiException("Not a valid extended text interaction - no interaction found.");
            }

            this.ContentPackage = contentPackage;
            // base defaults to 10 and minStrings defaults to 0. ExpectedLength, MaxStrings and
            // ExpectedLines stay null when absent.
            this.Base = Qti.AttributeGetInt32(element, "base", 10);
            this.StringIdentifier = Qti.AttributeGetString(element, "stringIdentifier");
            this.ExpectedLength = Qti.AttributeGetInt32(element, "expectedLength");
            this.MaxStrings = Qti.AttributeGetInt32(element, "maxStrings");
            this.MinStrings = Qti.AttributeGetInt32(element, "minStrings", 0);
            this.ExpectedLines = Qti.AttributeGetInt32(element, "expectedLines");
            // format defaults to plain when the attribute is absent.
            this.Format = Qti.AttributeGetEnum<TextFormat>(element, "format", TextFormat.plain);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the base.
        /// </summary>
        public int Base { get; set; }

        /// <summary>
        /// Gets or sets the string identifier.
        /// </summary>
        public string StringIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the expected length.
        /// </summary>
        public int? ExpectedLength { get; set; }

        /// <summary>
        /// Gets or sets the max strings.
        /// </summary>
        public int? MaxStrings { get; set; }

        /// <summary>
        /// Gets or sets the minimum strings.
        /// </summary>
        public int MinStrings { get; set; }

        /// <summary>
        /// Gets or sets the expected lines.
        /// </summary>
        public int? ExpectedLines { get; set; }

        /// <summary>
        /// Gets or sets the format.
        /// </summary>
        public TextFormat Format { get; set; }

        /// <summary>
        /// Gets or sets the content package.
        /// </summary>
        public ContentPackage ContentPackage { get; set; }

        #endregion

        #region Public Methods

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
            writer.WriteStartElement("extendedTextInteraction");
            writer.WriteAttributeString("responseIdentifier", this.ResponseIdentifier);
            // Only responseIdentifier, expectedLines and the prompt are written. The other
            // attributes parsed in the constructor are not written out.
            writer.WriteAttributeString("expectedLines", (this.ExpectedLines ?? 1).ToString());

            this.Prompt.WriteXml(writer);

            writer.WriteEndElement();
        }

        #endregion
    }
}
