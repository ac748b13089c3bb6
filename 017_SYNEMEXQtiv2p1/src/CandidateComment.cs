/*
 * Holds the text of a candidateComment element and writes it back as a candidateComment element;
 * ReadXml throws NotImplementedException.
 */
using SYNEMEX.Qtiv2p1.Abstract;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class CandidateComment : Qti
    {
        public string Text { get; set; }


        /// <summary>
        /// The element is not passed to a base constructor. InnerText joins the text of all
        /// descendants, so nested markup is flattened into Text.
        /// </summary>
        public CandidateComment( XmlElement element)
        {
            if (element.Name != "candidateComment")
            {
                throw new QtiException("Not a valid candidateComment - no data found.");
            }
            Text = element.InnerText;

        }

        public override void WriteXml(XmlWriter writer)
        {
            // WriteElementString escapes the text; the element is written with no namespace.
            writer.WriteElementString("candidateComment", this.Text);
        }


        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }
    }

}
