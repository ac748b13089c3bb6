using System.Collections.Generic;
using System.Linq;
using SYNEMEX.Qtiv2p1.SelectionAndOrdering;
using System.Xml;

namespace SYNEMEX.Qtiv2p1.Abstract
{
    /// <summary>
    /// A lookup table is a substitute for a function. It transforms a value into another value.
    /// </summary>
    [System.Serializable]
    public abstract class LookupTable : Qti
    {
        protected LookupTable(XmlElement element) : base(element)
        {
            // defaultValue is optional and kept as a string.
            DefaultValue = AttributeGetString(element, "defaultValue");
        }

        /// <summary>
        /// The fallback value of the lookup, used when it has no match, or responseValue is not within bounds.
        /// </summary>
        public string DefaultValue { get; set; }

        #region Serialization
        /// <summary>
        /// Unknown table elements throw, unlike Expression.Create, which returns null.
        /// </summary>
        internal static LookupTable Create(XmlElement element)
        {
            switch (element.Name) {
                case "interpolationTable":
                    return new InterpolationTable(element);
                case "matchTable":
                    return new MatchTable(element);
                default:
                    throw new QtiException("Not a valid lookup table.");
            }
        }

        internal static string XPath()
        {
            var xpath = new List<string> {
                "qti:interpolationTable",
                "qti:matchTable"
            };
            // Gives "qti:interpolationTable | qti:matchTable"; the names already carry the prefix.
            return string.Join(" | ", xpath.ToArray());
        }
        #endregion
    }
}
