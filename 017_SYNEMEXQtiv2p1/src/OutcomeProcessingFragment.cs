/*
 * Parses an outcomeProcessingFragment element into a nested list of outcome rules, checking the
 * element name before reading any children and passing each rule child, in document order, to
 * OutcomeRule.Create. Because the class implements IOutcomeRule, a fragment can be stored in any
 * List<IOutcomeRule>, including that of another fragment. ReadXml and WriteXml throw
 * NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class OutcomeProcessingFragment : Qti, IOutcomeRule
    {
        /// <summary>
        /// One or more outcome processing rule to combine together as defined by the outcome processing model.
        /// </summary>
        public List<IOutcomeRule> OutcomeRules { get; set; }

        public OutcomeProcessingFragment(XmlElement element) : base(element)
        {
            if (element.Name != "outcomeProcessingFragment")
                throw new QtiException("Not a valid outcome processing fragment - no data found.");

            XmlNodeList outcomeRulesNodeList = element.SelectNodes(OutcomeRule.XPath(), NamespaceManager);
            // An element with no rule children yields an empty list, not null.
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
