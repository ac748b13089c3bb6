/*
 * Parses a responseIf element, the mandatory first branch of a ResponseCondition, into an
 * expression and a list of response rules. The element name is checked first, then the first
 * matching expression is built through Expression.Create and every rule child through
 * ResponseRule.Create. ReadXml and WriteXml throw NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class ResponseIf : Qti
    {
        /// <summary>
        /// Expression as defined by the response processing model.
        /// </summary>
        public IExpression Expression { get; set; }

        /// <summary>
        /// A list of response processing rules.
        /// </summary>
        public List<IResponseRule> ResponseRules { get; set; }

        public ResponseIf(XmlElement element) : base(element)
        {
            if (element.Name != "responseIf")
                throw new QtiException("Not a valid response if - no data found.");

            // A responseIf without any expression child is rejected with QtiException; matching
            // children beyond the first are ignored.
            XmlElement expressionElement = element.SelectSingleNode(Abstract.Expression.XPath(), NamespaceManager) as XmlElement;
            if (expressionElement == null)
                throw new QtiException("Not a valid response if - no expression found.");
            Expression = Abstract.Expression.Create(expressionElement);

            XmlNodeList responseRulesNodeList = element.SelectNodes(ResponseRule.XPath(), NamespaceManager);
            // Initialised before the null check, so it is empty rather than null without rule
            // children.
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
