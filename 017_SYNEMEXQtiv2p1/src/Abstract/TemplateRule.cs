/*
 * Maps template-rule element names to rule objects and builds the matching XPath union. The five
 * names here and the five in XPath must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SYNEMEX.Qtiv2p1.Abstract
{
    [Serializable]
    public abstract class TemplateRule
    {
        /// <summary>
        /// Dispatches on the element's qualified Name. Unknown names throw QtiException rather than
        /// being skipped.
        /// </summary>
        internal static ITemplateRule Create(XmlElement element)
        {
            switch (element.Name)
            {
                case "exitTemplate": return new ExitTemplate(element);
                case "setCorrectResponse": return new SetCorrectResponse(element);
                case "setDefaultValue": return new SetDefaultValue(element);
                case "setTemplateValue": return new SetTemplateValue(element);
                case "templateCondition": return new TemplateCondition(element);
                default:
                    throw new QtiException("Not a valid template rule.");
            }
        }

        /// <summary>
        /// The union lets a single SelectNodes call return every template rule child in document
        /// order.
        /// </summary>
        internal static string XPath()
        {
            var xPath = new List<string>
            {
                "qti:exitTemplate",
                "qti:setCorrectResponse",
                "qti:setDefaultValue",
                "qti:setTemplateValue",
                "qti:templateCondition"
            };
            return string.Join(" | ", xPath.ToArray());
        }
    }
}
