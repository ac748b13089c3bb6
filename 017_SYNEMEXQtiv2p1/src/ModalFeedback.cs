using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// Feedback of an item; the content is kept as read and written back unchanged.
    /// </summary>
    /// <remarks>This class models the 'modalFeedback' QTI element.</remarks>
    [Serializable]
    public class ModalFeedback : Qti
    {
        public XmlElement QtiXml { get; private set; }

        public ModalFeedback(XmlElement element)
            : base(element)
        {
            if (element.Name != "modalFeedback")
            {
                throw new QtiException("Not a valid modal feedback - no data found.");
            }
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
