using System.Collections.Generic;
using System.Xml;

namespace SYNEMEX.Qtiv2p1.Abstract {
    /// <summary>
    /// The abstract class from which all QTI 2.1 outcome processing rules may be derived.
    /// There are two conceptual types of rule:
    /// 1) Template Rule - analogous to sub-routine calls, these rules just load variable values.
    /// 2) Response Rule - these rules take the result of previous rule evaluations and/or the candidate's response and assign
    /// values to outcome variables.
    /// </summary>
    [System.Serializable]
    public abstract class OutcomeRule {
        /// <summary>
        /// Any other rule name throws, so the caller should select with XPath first.
        /// </summary>
        internal static IOutcomeRule Create(XmlElement element) {
            switch (element.Name) {
                case "exitTest":
                    return new ExitTest(element);
                case "include":
                    return new Include(element);
                case "lookupOutcomeValue":
                    return new LookupOutcomeValue(element);
                case "outcomeCondition":
                    return new OutcomeCondition(element);
                case "outcomeProcessingFragment":
                    return new OutcomeProcessingFragment(element);
                case "setOutcomeValue":
                    return new SetOutcomeValue(element);
                default:
                    throw new QtiException("Not a valid outcome rule.");
            }
        }

        internal static string XPath() {
            var xpath = new List<string> {
                "qti:exitTest",
                "qti:include",
                "qti:lookupOutcomeValue",
                "qti:outcomeCondition",
                "qti:outcomeProcessingFragment",
                "qti:setOutcomeValue"
            };
            // The names already carry "qti:", so they are joined with only " | ".
            return string.Join(" | ", xpath.ToArray());
        }
    }
}
