/*
 * Shared parsing for variable declarations: identifier and cardinality are required, baseType is
 * optional, and a defaultValue child is read if present.
 */
using System;
using System.Xml;
using SYNEMEX.Qtiv2p1.Enums;

namespace SYNEMEX.Qtiv2p1.Abstract
{
    [Serializable]
    public abstract class VariableDeclaration : Qti
    {
        public string Identifier { get; set; }
        public Cardinality Cardinality { get; set; }
        public BaseType? BaseType { get; set; }
        public DefaultValue DefaultValue { get; set; }

        /// <summary>
        /// Leaves every property at its default and NamespaceManager null.
        /// </summary>
        protected VariableDeclaration()
        {

        }

        /// <summary>
        /// The base constructor runs first, so NamespaceManager exists before the defaultValue
        /// XPath below.
        /// </summary>
        protected VariableDeclaration(XmlElement element)
            : base(element)
        {
            if (!element.HasAttribute("identifier")) 
                throw new QtiException("Not a valid variable declaration - no identifier attribute found.");
            if (!element.HasAttribute("cardinality")) 
                throw new QtiException("Not a valid variable declaration - no cardinality attribute found.");
            Identifier = element.GetAttribute("identifier");
            // Parsing ignores case. Text naming no member throws ArgumentException from
            // Enum.Parse, not QtiException.
            Cardinality = (Cardinality)Enum.Parse(typeof(Cardinality), element.GetAttribute("cardinality"), true);
            // A missing or unparseable baseType becomes string, so BaseType is never null after
            // this constructor even though it is nullable.
            BaseType = AttributeGetEnum(element, "baseType", Enums.BaseType.@string);
            var defaultValueNode = element.SelectSingleNode("qti:defaultValue", NamespaceManager);
            if (defaultValueNode != null)
            {
                DefaultValue = new DefaultValue(defaultValueNode as XmlElement);
            }
        }
    }
}
