using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// An outcomeIf branch: one required expression and the rules it guards.
    /// </summary>
    [Serializable]
    public class OutcomeIf : Qti
    {
        /// <summary>
        ///  Expression as defined by the outcome processing model.
        /// </summary>
        public IExpression Expression { get; set; }

        /// <summary>
        /// One or more outcome processing rules to combine together as defined by the outcome processing model.
        /// </summary>
        public List<IOutcomeRule> OutcomeRules { get; set; }


        public OutcomeIf(XmlElement element) : base(element)
        {
            // The name is checked first so a wrong element fails before any XPath query runs.
            if (element.Name != "outcomeIf")
                throw new QtiException("Not a valid outcome if - no data found.");

            XmlElement expressionElement = element.SelectSingleNode(Abstract.Expression.XPath(), NamespaceManager) as XmlElement;
            // A missing expression is a hard failure, unlike the rules, which may be absent.
            if (expressionElement == null)
                throw new QtiException("Not a valid outcome if - no expression found.");
            Expression = Abstract.Expression.Create(expressionElement);

            XmlNodeList outcomeRulesNodeList = element.SelectNodes(OutcomeRule.XPath(), NamespaceManager);
            // OutcomeRules is always a list after construction, empty when no child rule matches.
            OutcomeRules = new List<IOutcomeRule>();
            if (outcomeRulesNodeList != null)
                foreach (XmlNode node in outcomeRulesNodeList)
                    OutcomeRules.Add(OutcomeRule.Create(node as XmlElement));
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
