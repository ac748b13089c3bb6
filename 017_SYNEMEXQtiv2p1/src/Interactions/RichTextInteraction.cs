/*
 * Handles an extendedTextInteraction shown as rich text. It writes the element back with a
 * richtext display type, and it counts a result complete only when no recorded value passes
 * IsNullOrHtmlWhiteSpace.
 */
namespace SYNEMEX.Qtiv2p1.Interactions
{
    using System.Linq;
    using System.Xml;

    using SYNEMEX.Qtiv2p1.Abstract;
    using SYNEMEX.Qtiv2p1.ResultFinder;

    public class RichTextInteraction : ExtendedTextInteraction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RichTextInteraction"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        public RichTextInteraction(XmlElement element) : base(element)
        {
        }

        public override bool IsMyResultComplete(string assessmentItemIdentifier, AssessmentResult result)
        {
            var candidateResponses = InteractionResultFinder.GetCandidateResponseValuesFromAssessmentResult(result, assessmentItemIdentifier, ResponseIdentifier);

            // No result, or no values for this response identifier, counts as incomplete.
            if (candidateResponses != null && candidateResponses.Count > 0)
            {
                // One blank value among several makes the whole response incomplete.
                return candidateResponses.All(s => !InteractionResultFinder.IsNullOrHtmlWhiteSpace(s));
            }

            return false;
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("extendedTextInteraction");
            writer.WriteAttributeString("responseIdentifier", this.ResponseIdentifier);
            // A missing ExpectedLines is written as 1; other parsed attributes such as format are
            // not written.
            writer.WriteAttributeString("expectedLines", (this.ExpectedLines ?? 1).ToString());
            writer.WriteAttributeString("SYNEMEXDisplayType", "richtext");
            this.Prompt.WriteXml(writer);

            writer.WriteEndElement();
        }
    }
}
