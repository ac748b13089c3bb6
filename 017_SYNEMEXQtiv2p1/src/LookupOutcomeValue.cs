using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// Sets an outcome by looking a value up in that outcome's declared lookup table; the element
    /// is kept as read and written back unchanged.
    /// </summary>
    /// <remarks>This class models the 'lookupOutcomeValue' QTI element.</remarks>
    [Serializable]
    public class LookupOutcomeValue : Qti, IResponseRule, IOutcomeRule
    {
        public XmlElement QtiXml { get; private set; }

        public LookupOutcomeValue(XmlElement element) : base(element)
        {
            if (element.Name != "lookupOutcomeValue")
                throw new QtiException("Not a valid lookup outcome value - no data found.");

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
