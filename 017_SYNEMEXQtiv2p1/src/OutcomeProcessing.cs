/*
 * Builds the outcome processing rule list from an outcomeProcessing element. The constructor
 * rejects any other element name, then selects the rule children with the XPath supplied by
 * OutcomeRule and passes each, in document order, to OutcomeRule.Create. ReadXml and WriteXml
 * throw NotImplementedException, so an instance can only come from an existing XmlElement and
 * cannot be written back.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class OutcomeProcessing : Qti
    {
        /// <summary>
        /// One or more outcome processing rule to combine together as defined by the outcome processing model.
        /// </summary>
        public List<IOutcomeRule> OutcomeRules { get; set; }

        public OutcomeProcessing(XmlElement element) : base(element)
        {
            if (element.Name != "outcomeProcessing")
                throw new QtiException("Not a valid outcome processing - no data found.");

            XmlNodeList outcomeRulesNodeList = element.SelectNodes(OutcomeRule.XPath(), NamespaceManager);
            // Created before the null check, so OutcomeRules is empty rather than null when no
            // rule child matches.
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
