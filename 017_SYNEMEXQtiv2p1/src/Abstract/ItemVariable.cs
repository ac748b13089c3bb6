using SYNEMEX.Qtiv2p1.Enums;
using System.Xml;
using System;
using SYNEMEX.Web;

namespace SYNEMEX.Qtiv2p1.Abstract {
    /// <summary>
    /// A base class for variables that may be associated with an item.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.KnownType(typeof(ItemVariable))]
    public abstract class ItemVariable : Qti {
        /// <summary>
        /// The identifier of the variable. Every variable, whether it is a response, template or an outcome variable must have an identifier
        /// uniquely distinguishing it from all the other variables which appear in the same scope as it. Variable identifiers must be valid
        /// QTI identifiers.
        /// </summary>
        public string Identifier { get; set; }

        public Cardinality Cardinality { get; set; }

        /// <summary>
        /// The baseType attribute is the strongest base type applicable to all values that the variable may take
        /// during an assessment session. Not all combinations of cardinality and baseType are allowed.
        /// </summary>
        public BaseType? BaseType { get; set; }

        protected ItemVariable() { }

        /// <summary>
        /// identifier and cardinality are required; cardinality is parsed case-insensitively, so an
        /// unknown value throws.
        /// </summary>
        protected ItemVariable(XmlElement element) : base(element) {
            if (!element.HasAttribute("identifier"))
                throw new QtiException("Not a valid item variable - no identifier attribute found.");
            if (!element.HasAttribute("cardinality"))
                throw new QtiException("Not a valid item variable - no cardinality attribute found.");

            Identifier = element.GetAttribute("identifier");
            Cardinality = (Cardinality)Enum.Parse(typeof(Cardinality), element.GetAttribute("cardinality"), true);
            // BaseType defaults to string when absent, so it is set after parsing even without
            // that attribute.
            BaseType = AttributeGetEnum(element, "baseType", Enums.BaseType.@string);
        }

        protected void WriteBaseAttributesXml(XmlWriter writer) {
            writer.WriteAttributeString("identifier", Identifier);
            writer.WriteAttributeString("cardinality", Cardinality.ToString().ToLowerInvariant());
            // BaseType is written using the enum member name, keeping its camel case.
            if (BaseType.HasValue)
                writer.WriteAttributeString("baseType", BaseType.Value.ToString());
        }
    }
}
