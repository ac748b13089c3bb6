/*
 * Holds a response variable read from a responseVariable element, with its choice sequence, an
 * optional correct response and a required candidate response, and writes it back as XML. The
 * XmlElement constructor throws QtiException when the name is wrong or no candidateResponse child
 * exists. The parameterless constructor creates an empty sequence and an empty CandidateResponse
 * but leaves CorrectResponse null, which WriteXml skips.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class ResponseVariable : ItemVariable
    {
        public List<string> ChoiceSequence { get; set; }
        
        public CorrectResponse CorrectResponse { get; set; }
        
        public CandidateResponse CandidateResponse { get; set; }

        public ResponseVariable() 
        {
            this.ChoiceSequence = new List<string>();
            this.CandidateResponse = new CandidateResponse();
        }


        public ResponseVariable(XmlElement element) : base(element)
        {
            if (element.Name != "responseVariable")
                throw new QtiException("Not a valid response variable - no data found.");

            ChoiceSequence = GetChoiceSequence(element);

            // correctResponse is optional; when absent CorrectResponse stays null.
            var correctResponse = element.SelectSingleNode("qti:correctResponse", NamespaceManager);
            if (correctResponse != null)
                CorrectResponse = new CorrectResponse(correctResponse as XmlElement);

            var candidateResponse = element.SelectSingleNode("qti:candidateResponse", NamespaceManager) as XmlElement;
            if (candidateResponse == null)
                throw new QtiException("Not a valid response variable - no candidate response found");
            CandidateResponse = new CandidateResponse(candidateResponse);

        }

        private static List<string> GetChoiceSequence(XmlElement element)
        {
            var sequence = new List<string>();

            if (!element.HasAttribute("choiceSequence"))
                return sequence;


            // Splits on single spaces, so "c1 c2 c3" gives three entries, while two adjacent
            // spaces yield an empty entry between them.
            var choiceSequenceAttribute = AttributeGetString(element, "choiceSequence");
            foreach (var s in choiceSequenceAttribute.Split(' '))
                sequence.Add(s);

            return sequence;
        }

        // not yet implemented
        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("responseVariable");
            WriteBaseAttributesXml(writer);

            // An empty sequence writes no attribute; otherwise entries are rejoined with single
            // spaces, restoring the parsed text.
            if (this.ChoiceSequence != null && this.ChoiceSequence.Count > 0)
                writer.WriteAttributeString("choiceSequence", string.Join(" ", this.ChoiceSequence.ToArray()));

            if (this.CorrectResponse != null)
                this.CorrectResponse.WriteXml(writer);

            // Written unconditionally because both constructors set CandidateResponse.
            this.CandidateResponse.WriteXml(writer);

            writer.WriteEndElement();
        }
    }
}
