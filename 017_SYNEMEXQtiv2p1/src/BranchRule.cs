/*
 * Parses a branchRule element into a target identifier and a single expression. A wrong element
 * name, a missing target attribute or a missing expression throws QtiException.
 */
using SYNEMEX.Qtiv2p1.Abstract;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class BranchRule : Qti
    {
        public string Target { get; set; }
        public IExpression Expression { get; set; }

        public BranchRule(XmlElement element)
            : base(element)
        {
            if (element.Name != "branchRule")
            {
                throw new QtiException("Not a valid branch rule - no data found.");
            }

            // The target is required and is checked before the expression is looked up.
            if (!element.HasAttribute("target"))
            {
                throw new QtiException("Not a valid branch rule - no target attribute found.");
            }

            Target = Qti.AttributeGetString(element, "target");

            // Takes the first node that matches the expression XPath and is an element;
            // Expression.Create then turns it into an IExpression.
            XmlElement expr = element.SelectSingleNode(Abstract.Expression.XPath(), NamespaceManager) as XmlElement;

            if (expr == null)
            {
                throw new QtiException("Not a valid branch rule - no expression found.");
            }

            Expression = Abstract.Expression.Create(expr);
        }

        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public override void WriteXml(XmlWriter writer)
        {
            throw new NotImplementedException();
        }
    }
}
