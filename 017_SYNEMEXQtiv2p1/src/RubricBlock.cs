/*
 * Parses a rubricBlock body element and its required view attribute into a list of Enums.View
 * values. The attribute is split on single spaces and each token is parsed case-insensitively with
 * Enum.Parse, which throws ArgumentException for an unknown name or for the empty token left by
 * two adjacent spaces. InteractionCount is always zero; ReadXml and WriteXml throw
 * NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class RubricBlock : BodyElement
    {
        public List<Enums.View> Views { get; set; }

        public RubricBlock(XmlElement element) : base(element)
        {
            if (element.Name != "rubricBlock")
                throw new QtiException("Not a valid rubric block - no data found.");

            if (!element.HasAttribute("view"))
                throw new QtiException("Not a valid rubric block - no view attribute found.");

            var viewAttribute = element.GetAttribute("view");
            var viewAttributeArray = viewAttribute.Split(' ');

            Views = new List<Enums.View>();
            foreach (var t in viewAttributeArray)
                Views.Add((Enums.View)Enum.Parse(typeof(Enums.View), t, true));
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

        public override int InteractionCount { get { return 0; } }
    }
}
