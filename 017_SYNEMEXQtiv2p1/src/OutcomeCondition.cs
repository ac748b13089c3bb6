using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// An outcome rule made of an outcomeIf and an optional outcomeElse; the element is kept as read
    /// and written back unchanged.
    /// </summary>
    /// <remarks>This class models the 'outcomeCondition' QTI element.</remarks>
    [Serializable]
    public class OutcomeCondition : Qti, IOutcomeRule
    {
        public XmlElement QtiXml { get; private set; }

        public OutcomeCondition(XmlElement element) : base(element)
        {
            if (element.Name != "outcomeCondition")
                throw new QtiException("Not a valid outcome condition - no data found.");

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
