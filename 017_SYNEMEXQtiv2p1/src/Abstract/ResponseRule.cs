/*
 * Maps response-rule element names to their rule objects and builds a single XPath that selects
 * every such child. Create and XPath must list the same names.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SYNEMEX.Qtiv2p1.Abstract
{
    [Serializable]
    public abstract class ResponseRule
    {
        /// <summary>
        /// Dispatches on the element's qualified Name. Any name not in the list, including a
        /// prefixed one, throws QtiException.
        /// </summary>
        internal static IResponseRule Create(XmlElement element)
        {
            switch (element.Name)
            {
                    case "exitResponse": return new ExitResponse(element);
                    case "include": return new Include(element);
                    case "lookupOutcomeValue": return new LookupOutcomeValue(element);
                    case "responseCondition": return new ResponseCondition(element);
                    case "responseProcessingFragment": return new ResponseProcessingFragment(element);
                    case "setOutcomeValue": return new SetOutcomeValue(element);
                    default:
                    throw new QtiException("Not a valid response rule.");
            }
        }

        /// <summary>
        /// Joins the names into a union, "qti:exitResponse | qti:include | ...", so a single
        /// SelectNodes call finds every rule in document order.
        /// </summary>
        internal static string XPath()
        {
            var xPath = new List<string>
            {
                "qti:exitResponse",
                "qti:include",
                "qti:lookupOutcomeValue",
                "qti:responseCondition",
                "qti:responseProcessingFragment",
                "qti:setOutcomeValue"
            };
            return string.Join(" | ", xPath.ToArray());
        }
    }
}
