/*
 * Models an isNull expression that wraps exactly one sub-expression, built through
 * Expression.Create and written back inside an isNull element.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1.Expressions
{
    [Serializable]
    public class ExpIsNull : Qti, IExpression
    {
        public IExpression Expression { get; set; }

        public ExpIsNull(XmlElement element)
            : base(element)
        {
            if (element.Name != "isNull")
            {
                throw new QtiException("Not a valid is null expression - no data found.");
            }

            // The type is qualified as Abstract.Expression because, inside this class, the simple
            // name Expression refers to the property. Only the first matching node is used.
            XmlElement expElement = element.SelectSingleNode(Abstract.Expression.XPath(), NamespaceManager) as XmlElement;
            if (expElement == null)
            {
                throw new QtiException("Not a valid is null expression - no expression found.");
            }

            Expression = Abstract.Expression.Create(expElement);
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("isNull");
            ((Qti)Expression).WriteXml(writer);
            writer.WriteEndElement();
        }
    }
}
