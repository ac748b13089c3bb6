/*
 * Parses a responseProcessingFragment element into a nested list of response rules. Implementing
 * IResponseRule lets a fragment sit in another rule list, and keeping the source element in QtiXml
 * lets ResponseProcessing.WriteXml copy it to output as parsed. Its own ReadXml and WriteXml throw
 * NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class ResponseProcessingFragment : Qti, IResponseRule
    {
        /// <summary>
        /// A list of response processing rules.
        /// </summary>
        public List<IResponseRule> ResponseRules { get; set; }

        public ResponseProcessingFragment(XmlElement element) : base(element)
        {
            if (element.Name != "responseProcessingFragment")
                throw new QtiException("Not a valid response processing fragment - no data found.");

            XmlNodeList responseRulesNodeList = element.SelectNodes(ResponseRule.XPath(), NamespaceManager);
            ResponseRules = new List<IResponseRule>();
            if (responseRulesNodeList != null)
                foreach (XmlNode node in responseRulesNodeList)
                    ResponseRules.Add(ResponseRule.Create(node as XmlElement));

            // ResponseProcessing.WriteXml writes this stored node, not the ResponseRules list
            // built above.
            QtiXml = element;
        }

        public System.Xml.XmlElement QtiXml { get; private set; }

        // not yet implemented
        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        // not yet implemented
        public override void WriteXml(XmlWriter writer)
        {
            throw new NotImplementedException();
        }
    }
}
