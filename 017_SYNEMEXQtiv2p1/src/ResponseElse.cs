/*
 * Parses a responseElse element, the final branch of a ResponseCondition, into its list of
 * response rules. Unlike responseIf and responseElseIf it has no expression: the constructor
 * checks the element name and then passes each child found by ResponseRule's XPath, in document
 * order, to ResponseRule.Create.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class ResponseElse : Qti
    {
        /// <summary>
        ///  A list of response processing rules.
        /// </summary>
        public List<IResponseRule> ResponseRules { get; set; }

        public ResponseElse(XmlElement element) : base(element)
        {
            if (element.Name != "responseElse")
                throw new QtiException("Not a valid response else - no data found.");

            XmlNodeList responseRulesNodeList = element.SelectNodes(ResponseRule.XPath(), NamespaceManager);
            // Empty rather than null when no rule child matches.
            ResponseRules = new List<IResponseRule>();
            if (responseRulesNodeList != null)
                foreach (XmlNode node in responseRulesNodeList)
                    ResponseRules.Add(ResponseRule.Create(node as XmlElement));
        }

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
