/*
 * Builds an XML snapshot of a database command without executing or changing it. The root command
 * element holds commandText and commandType, plus one parameter element per parameter in the
 * collection's order.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Xml;

namespace SYNEMEX.Serialisation
{
    public static class Utility
    {
        /// <summary>
        /// The command's text, type and parameters (name, type, direction, value) as XML, e.g. for
        /// an audit record.
        /// </summary>
        public static XmlDocument SerialiseSqlCommand(DbCommand command)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("command");
            document.AppendChild(root);

            XmlElement text = document.CreateElement("commandText");
            // A null CommandText becomes an empty element instead of failing.
            text.InnerText = command.CommandText ?? string.Empty;
            root.AppendChild(text);

            XmlElement type = document.CreateElement("commandType");
            type.InnerText = command.CommandType.ToString();
            root.AppendChild(type);

            XmlElement parameters = document.CreateElement("parameters");
            root.AppendChild(parameters);
            foreach (DbParameter parameter in command.Parameters)
            {
                XmlElement element = document.CreateElement("parameter");
                element.SetAttribute("name", parameter.ParameterName);
                element.SetAttribute("dbType", parameter.DbType.ToString());
                element.SetAttribute("direction", parameter.Direction.ToString());
                // Null and DBNull both give isNull="true" with no text. An empty string gives an
                // empty element without that attribute, so the two stay distinguishable.
                if (parameter.Value == null || parameter.Value == DBNull.Value)
                {
                    element.SetAttribute("isNull", "true");
                }
                else
                {
                    // Invariant culture keeps numbers and dates independent of the server, so 1.5
                    // stays "1.5", never "1,5".
                    element.InnerText = Convert.ToString(parameter.Value, System.Globalization.CultureInfo.InvariantCulture);
                }
                parameters.AppendChild(element);
            }
            return document;
        }
    }
}
