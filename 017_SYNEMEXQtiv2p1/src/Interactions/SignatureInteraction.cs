/*
 * Reads a signatureInteraction element made of a required inner extendedTextInteraction and an
 * optional dateTimeInteraction. The inner element's response identifier is kept as
 * SecondaryResponseIdentifier beside the outer ResponseIdentifier. IsMyResultComplete checks
 * values under the primary identifier and falls back to the secondary one when those are missing
 * or blank. WriteXml emits nested upload, extended text and optional date-time elements under one
 * signatureInteraction element.
 */
using System.Linq;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1.Interactions
{
    using System;
    using System.Xml;
    using Abstract;
    using ResultFinder;

    public class SignatureInteraction : BlockInteraction
    {
        /// <summary>
        /// Gets or sets a value indicating whether using sign off date time.
        /// </summary>
        public bool UsingSignOffDateTime { get; set; }

        /// <summary>
        /// Gets or sets the content package.
        /// </summary>
        public ContentPackage ContentPackage { get; set; }

        /// <summary>
        /// Gets or sets the expected date validation
        /// e.g On/Before/After
        /// </summary>
        public DateValidationValues AllowedDateValue { get; set; }

        /// <summary>
        /// Gets or sets the format of the expected date.
        /// </summary>
        public DateTimeFormat Format { get; set; }

        /// <summary>
        /// Gets or sets the date/time part.
        /// </summary>
        public DateTimeInteraction DateTimePart { get; set; }

        /// <summary>
        /// Gets or sets the secondary response identifier.
        /// </summary>
        public string SecondaryResponseIdentifier { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SignatureInteraction"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        public SignatureInteraction(XmlElement element) : base(element)
        {
            // Stays false unless a dateTimeInteraction child is found.
            this.UsingSignOffDateTime = false;
            if (element.Name != "signatureInteraction")
            {
                throw new QtiException("Not a valid custom signature interaction - no interaction found.");
            }
            var extendedTextInteractionElement = (XmlElement)element.SelectSingleNode("qti:extendedTextInteraction", NamespaceManager);
            var dateTimeInteractionElement = (XmlElement)element.SelectSingleNode("qti:dateTimeInteraction", NamespaceManager);
            // The date-time child is parsed before the extended-text check, so its own errors
            // surface first.
            if (dateTimeInteractionElement != null)
            {
                UsingSignOffDateTime = true;
                // ContentPackage is passed as it stands here; this constructor does not assign it.
                DateTimePart = new DateTimeInteraction(dateTimeInteractionElement, ContentPackage);
                var formatNode = dateTimeInteractionElement.SelectSingleNode("qti:format", NamespaceManager);
                if (formatNode != null)
                {
                    // Parsing ignores letter case, and a name that is not in DateTimeFormat throws
                    // ArgumentException. Without a format node, Format keeps its default value.
                    Format = (DateTimeFormat)Enum.Parse(typeof(DateTimeFormat), formatNode.InnerText, true);
                    
                }
                // Copied from the parsed part; without a date-time child it keeps its default
                // value.
                AllowedDateValue = DateTimePart.AllowedDateValue;
                
            }

            if (extendedTextInteractionElement == null)
            {
                throw new QtiException("Not a valid signature interaction - no inner extended text interaction found.");
            }

            SecondaryResponseIdentifier = extendedTextInteractionElement.GetAttribute("responseIdentifier");

            var innerPromptNode = extendedTextInteractionElement.SelectSingleNode("qti:prompt", NamespaceManager) as XmlElement;

            if (innerPromptNode != null)
            {
                // The inner prompt replaces whatever Prompt the base constructor set; with no
                // inner prompt, that earlier value remains.
                Prompt = new Prompt(innerPromptNode);
            }
        }

        public override bool IsMyResultComplete(string assessmentItemIdentifier, AssessmentResult result)
        {
            var candidateResponses = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(
                result,
                assessmentItemIdentifier,
                ResponseIdentifier);

            // Falls back only when the primary values are missing or all blank. Primary values of
            // file and empty stay primary and give false. Primary values of empty and blank switch
            // to the secondary values, so a secondary Name gives true.
            if (candidateResponses == null || candidateResponses.Count() == 0 || candidateResponses.All(s => string.IsNullOrWhiteSpace(s)))
            {
                candidateResponses = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(
                    result,
                    assessmentItemIdentifier,
                    SecondaryResponseIdentifier);
            }

            if (candidateResponses != null && candidateResponses.Count() > 0)
            {
                // Every value must have non-whitespace text; a single blank one makes the result
                // incomplete.
                return candidateResponses.All(s => !string.IsNullOrWhiteSpace(s));
            }

            return false;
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
            // Opened here and closed by the last WriteEndElement, so the inner elements nest
            // inside it in this order.
            writer.WriteStartElement("signatureInteraction");
            writer.WriteAttributeString("responseIdentifier", this.ResponseIdentifier);
            writer.WriteAttributeString("secondaryResponseIdentifier", this.SecondaryResponseIdentifier);

            writer.WriteStartElement("uploadInteraction");
            writer.WriteAttributeString("responseIdentifier", this.ResponseIdentifier);
            // The upload element uses the primary identifier and a fixed type text, not any value
            // read by the constructor.
            writer.WriteAttributeString("type", "Any file");
            this.Prompt.WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("extendedTextInteraction");
            writer.WriteAttributeString("responseIdentifier", this.SecondaryResponseIdentifier);
            // The text element carries the secondary identifier and the same Prompt as the upload
            // element.
            writer.WriteAttributeString("expectedLength", 1.ToString());

            this.Prompt.WriteXml(writer);
            writer.WriteEndElement();

            if (this.DateTimePart != null)
            {
                this.DateTimePart.WriteXml(writer);
            }
            writer.WriteEndElement();
        }
    }
}
