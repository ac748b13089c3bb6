using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// Holds the rules of an outcomeElse branch, in document order.
    /// </summary>
    [Serializable]
    public class OutcomeElse : Qti
    {
        /// <summary>
        /// One or more outcome processing rules to combine together as defined by the outcome processing model.
        /// </summary>
        public List<IOutcomeRule> OutcomeRules { get; set; }

        public OutcomeElse(XmlElement element) : base(element)
        {
            // The element name is compared exactly, so a prefixed name such as "qti:outcomeElse"
            // is rejected.
            if (element.Name != "outcomeElse")
                throw new QtiException("Not a valid outcome else - no data found.");

            XmlNodeList outcomeRulesNodeList = element.SelectNodes(OutcomeRule.XPath(), NamespaceManager);
            OutcomeRules = new List<IOutcomeRule>();
            // The list is created before the null check, so OutcomeRules is never null, only empty
            // when no rule matches.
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
