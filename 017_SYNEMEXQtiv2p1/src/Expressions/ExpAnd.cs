/*
 * Models an and expression. The constructor builds each sub-expression through Expression.Create,
 * and WriteXml writes them back inside an and element in the same order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1.Expressions
{
    [Serializable]
    public class ExpAnd : Qti, IExpression
    {
        public List<IExpression> Expressions { get; set; }

        public ExpAnd(XmlElement element)
            : base(element)
        {
            if (element.Name != "and")
            {
                throw new QtiException("Not a valid and expression - no data found.");
            }

            // Nodes matching Expression.XPath are taken in document order. If there are none, the
            // constructor throws, so Expressions always holds at least one entry after
            // construction.
            var exprNodes = element.SelectNodes(Expression.XPath(), NamespaceManager);
            if (exprNodes == null || exprNodes.Count < 1)
            {
                throw new QtiException("Not a valid and expression - no expression found.");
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
            writer.WriteStartElement("and");
            // Each expression is cast to Qti to reach WriteXml, so an IExpression that does not
            // derive from Qti causes an InvalidCastException.
            foreach (var expression in Expressions)
            {
                ((Qti)expression).WriteXml(writer);
            }
            writer.WriteEndElement();
        }
    }
}
