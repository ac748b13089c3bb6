/*
 * Wraps a prompt body element: construction is left to BodyElement, WriteXml copies the stored
 * QtiXml node to the writer unchanged, and InteractionCount is always zero.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    public class Prompt : BodyElement
    {
        public Prompt(XmlElement element) : base(element)
        {

        }

        // not yet implemented
        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            QtiXml.WriteTo(writer);
        }

        public override int InteractionCount { get { return 0; } }

    }
}
