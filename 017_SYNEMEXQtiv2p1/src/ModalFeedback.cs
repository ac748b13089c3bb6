using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// Feedback shown (or hidden) when the outcome named by OutcomeIdentifier holds Identifier;
    /// the content is kept as read and written back unchanged.
    /// </summary>
    /// <remarks>This class models the 'modalFeedback' QTI element.</remarks>
    [Serializable]
    public class ModalFeedback : Qti
    {
        public string OutcomeIdentifier { get; set; }
        public ShowHide ShowHide { get; set; }
        public string Identifier { get; set; }
        public string Title { get; set; }
        public XmlElement QtiXml { get; private set; }

        public ModalFeedback(XmlElement element)
            : base(element)
        {
            if (element.Name != "modalFeedback")
            {
                throw new QtiException("Not a valid modal feedback - no data found.");
            }
            OutcomeIdentifier = AttributeGetString(element, "outcomeIdentifier");
            ShowHide = AttributeGetEnum(element, "showHide", ShowHide.show);
            Identifier = AttributeGetString(element, "identifier");
            Title = AttributeGetString(element, "title");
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
