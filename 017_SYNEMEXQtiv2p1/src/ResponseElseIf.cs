/*
 * Parses a responseElseIf element into an expression and a list of response rules. The constructor
 * checks the element name, requires an expression child built through Expression.Create, then
 * builds each rule found by ResponseRule's XPath with ResponseRule.Create. ResponseCondition
 * creates one of these per responseElseIf child, keeping their document order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class ResponseElseIf : Qti
    {
        /// <summary>
        /// Expression as defined by the response processing model.
        /// </summary>
        public IExpression Expression { get; set; }

        /// <summary>
        ///  A list of response processing rules.
        /// </summary>
        public List<IResponseRule> ResponseRules { get; set; }

        public ResponseElseIf(XmlElement element) : base(element)
        {
            if (element.Name != "responseElseIf")
                throw new QtiException("Not a valid response else if - no data found.");

            // Only the first node matching the expression XPath is used; if none exists the
            // constructor throws before any rule is parsed.
            XmlElement expressionElement = element.SelectSingleNode(Abstract.Expression.XPath(), NamespaceManager) as XmlElement;
            if (expressionElement == null)
                throw new QtiException("Not a valid response else if - no expression found.");
            Expression = Abstract.Expression.Create(expressionElement);

            XmlNodeList responseRulesNodeList = element.SelectNodes(ResponseRule.XPath(), NamespaceManager);
            // The rule list is empty, not null, when no rule child matches.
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
