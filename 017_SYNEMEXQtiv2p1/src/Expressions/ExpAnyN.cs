/*
 * Models an anyN expression: a list of sub-expressions with required min and max bounds. WriteXml
 * writes the bounds as attributes followed by the sub-expressions in order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1.Expressions
{
    [Serializable]
    public class ExpAnyN : Qti, IExpression
    {
        public List<IExpression> Expressions { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }

        public ExpAnyN(XmlElement element)
            : base(element)
        {
            if (element.Name != "anyN")
            {
                throw new QtiException("Not a valid any N expression - no data found.");
            }

            // Sub-expressions are checked before the attributes, so an element missing both
            // reports the missing expressions first.
            var exprNodes = element.SelectNodes(Expression.XPath(), NamespaceManager);
            if (exprNodes == null || exprNodes.Count < 1)
            {
                throw new QtiException("Not a valid any N expression - no expression found.");
            }

            // Both min and max must be present. The element is rejected before any value is
            // parsed.
            if (!element.HasAttribute("min"))
            {
                throw new QtiException("Not a valid any N expression - no min attribute found.");
            }

            if (!element.HasAttribute("max"))
            {
                throw new QtiException("Not a valid any N expression - no max attribute found.");
            }

            Min = Qti.AttributeGetInt32(element, "min", 0);
            Max = Qti.AttributeGetInt32(element, "max", 0);

            Expressions = new List<IExpression>();
            foreach (XmlNode node in exprNodes)
            {
                Expressions.Add(Expression.Create(node as XmlElement));
            }
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("anyN");
            // XmlConvert writes the integers culture-independently.
            writer.WriteAttributeString("min", XmlConvert.ToString(Min));
            writer.WriteAttributeString("max", XmlConvert.ToString(Max));
            // Each expression is cast to Qti to reach WriteXml, so one that does not derive from
            // Qti throws InvalidCastException.
            foreach (var expression in Expressions)
            {
                ((Qti)expression).WriteXml(writer);
            }
            writer.WriteEndElement();
        }
    }
}
