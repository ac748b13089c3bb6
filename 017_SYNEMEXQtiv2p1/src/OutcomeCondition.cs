using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// An outcome rule made of an outcomeIf and an optional outcomeElse.
    /// </summary>
    /// <remarks>This class models the 'outcomeCondition' QTI element.</remarks>
    [Serializable]
    public class OutcomeCondition : Qti, IOutcomeRule
    {
        public OutcomeIf OutcomeIf { get; set; }
        public OutcomeElse OutcomeElse { get; set; }
        public XmlElement QtiXml { get; private set; }

        public OutcomeCondition(XmlElement element) : base(element)
        {
            if (element.Name != "outcomeCondition")
                throw new QtiException("Not a valid outcome condition - no data found.");

            var outcomeIf = element.SelectSingleNode("qti:outcomeIf", NamespaceManager) as XmlElement;
            if (outcomeIf == null)
                throw new QtiException("Not a valid outcome condition - no outcome if found.");
            OutcomeIf = new OutcomeIf(outcomeIf);

            var outcomeElse = element.SelectSingleNode("qti:outcomeElse", NamespaceManager) as XmlElement;
            if (outcomeElse != null)
                OutcomeElse = new OutcomeElse(outcomeElse);

            QtiXml = element;
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            QtiXml.WriteTo(writer);
        }
    }
}
