/*
 * Models a sum expression. It holds one or more sub-expressions built through Expression.Create
 * and writes them back in order inside a sum element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1.Expressions
{
    [Serializable]
    public class ExpSum : Qti, IExpression
    {
        public List<IExpression> Expressions { get; set; }

        public ExpSum(XmlElement element)
            : base(element)
        {
            if (element.Name != "sum")
            {
                throw new QtiException("Not a valid sum expression - no data found.");
            }

            // Nodes matching Expression.XPath are taken in document order. If there are none, the
            // constructor throws, so Expressions is never empty after construction.
            var exprNodes = element.SelectNodes(Expression.XPath(), NamespaceManager);
            if (exprNodes == null || exprNodes.Count < 1)
            {
                throw new QtiException("Not a valid sum expression - no expression found.");
            }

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
            writer.WriteStartElement("sum");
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
