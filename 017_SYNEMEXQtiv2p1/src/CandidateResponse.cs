/*
 * Holds the value list of a candidate's response, either built in code or parsed from a
 * candidateResponse element, and writes the values back in list order inside a candidateResponse
 * element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using System.Xml.Serialization;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class CandidateResponse : Qti
    {
        public List<Value> Values { get; set; }

        /// <summary>
        /// Starts with an empty Values list, so values can be added before WriteXml is called.
        /// </summary>
        public CandidateResponse()
        {
            Values = new List<Value>();
        }

        /// <summary>
        /// A wrong element name throws QtiException. With no value children, Values stays empty
        /// instead of null.
        /// </summary>
        public CandidateResponse(XmlElement element)
        {
            if (element.Name != "candidateResponse")
            {
                throw new QtiException("Invalid candidate response - no data found");
            }

            Values = new List<Value>();
            // The XPath matches value children by local name, so they are found whether or not
            // they are in a namespace.
            XmlNodeList valueElements = element.SelectNodes("*[local-name()='value']", NamespaceManager);
            if (valueElements != null)
            {
                foreach (var node in valueElements)
                {
                    var valueElement = node as XmlElement;
                    // Matching nodes that are not elements are skipped.
                    if (valueElement != null)
                    {
                        Values.Add(new Value(valueElement));
                    }
                }
            }

        }

        /// <summary>
        /// Each Value writes its own markup between the start and end tags; an empty list gives an
        /// empty candidateResponse element.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("candidateResponse");
            foreach (var value in Values)
            {
                value.WriteXml(writer);
            }
            writer.WriteEndElement();
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }
    }
}
