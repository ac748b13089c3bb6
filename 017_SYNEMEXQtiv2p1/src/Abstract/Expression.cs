using System.Collections.Generic;
using SYNEMEX.Qtiv2p1.Expressions;
using System.Xml;

namespace SYNEMEX.Qtiv2p1.Abstract
{
    /// <summary>
    /// Many expressions follow the pattern as an expression supporting 'sub-expressions'. The rule of thumb to
    /// determine if an expression is a sub-expression is if its role is to manipulate the results of the parent
    /// expression, rather then supplying the data it works on. Sub-expressions can be used to nest arbitrarily
    /// complex logic within a single expression.
    /// </summary>
    [System.Serializable]
    public abstract class Expression
    {
        /// <summary>
        /// Only these element names are built; any other expression yields null rather than an
        /// error.
        /// </summary>
        internal static IExpression Create(XmlElement element)
        {
            switch (element.Name) {
                case "and":
                    return new ExpAnd(element);
                case "anyN":
                    return new ExpAnyN(element);
                case "baseValue":
                    return new ExpBaseValue(element);
                case "isNull":
                    return new ExpIsNull(element);
                case "variable":
                    return new ExpVariable(element);
                case "mapResponse":
                    return new ExpMapResponse(element);
                case "sum":
                    return new ExpSum(element);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Retrieves a composite XPath of all child expressions sutiable for use in XPath searches.
        /// </summary>
        internal static string XPath()
        {
            var xpath = new List<string> {
                "and",
                "anyN",
                "baseValue",
                "containerSize",
                "contains",
                "correct",
                "customOperator",
                "default",
                "delete",
                "divide",
                "durationGTE",
                "durationLT",
                "equal",
                "equalRounded",
                "fieldValue",
                "gt",
                "gte",
                "index",
                "inside",
                "integerDivide",
                "integerModulus",
                "integerToFloat",
                "isNull",
                "lt",
                "lte",
                "mapResponse",
                "mapResponsePoint",
                "match",
                "member",
                "multiple",
                "not",
                "null",
                "numberCorrect",
                "numberIncorrect",
                "numberPresented",
                "numberResponded",
                "numberSelected",
                "or",
                "ordered",
                "outcomeMaximum",
                "outcomeMinimum",
                "patternMatch",
                "power",
                "product",
                "random",
                "randomFloat",
                "randomInteger",
                "round",
                "stringMatch",
                "substring",
                "subtract",
                "sum",
                "testVariables",
                "truncate",
                "variable"
            };
            // Prefix is added to the first name and to each separator, so every name carries
            // "qti:".
            return "qti:" + string.Join(" | qti:", xpath.ToArray());
        }
    }
}
