/*
 * Models a textEntryInteraction, reading the numeric base, string identifier and expected length.
 * WriteXml copies the source element, so changes to these auto-properties do not reach the output.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1.Interactions
{
    [Serializable]
    public class TextEntryInteraction : InlineInteraction
    {
        public int Base { get; set; }
        public string StringIdentifier { get; set; }
        public int? ExpectedLength { get; set; }

        public TextEntryInteraction(XmlElement element)
            : base(element)
        {
            if (element.Name != "textEntryInteraction")
            {
                throw new QtiException("Not a valid text entry interaction - no interaction found.");
            }

            // The base defaults to 10 when the attribute is absent.
            Base = Qti.AttributeGetInt32(element, "base", 10);
            StringIdentifier = Qti.AttributeGetString(element, "stringIdentifier");
            // ExpectedLength is nullable, so an absent attribute can leave it without a value.
            ExpectedLength = Qti.AttributeGetInt32(element, "expectedLength");
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            // The source element is copied as is, like the item body it belongs to.
            QtiXml.WriteTo(writer);
        }
    }
}
