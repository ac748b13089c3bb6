/*
 * Turns an exception and its chain of inner exceptions into a single XmlDocument. SerializeAsXml
 * creates the document and hands it to CreateElement. CreateElement writes an "exception" element
 * with the full type name and the message, source and stack trace, then calls itself for the inner
 * exception inside an "innerException" wrapper. AppendText only adds a child when its text is not
 * null.
 */
using System;
using System.Xml;

namespace SYNEMEX.Web.Services
{
    /// <summary>
    /// Writes an exception, with its inner exceptions, as XML for a service message.
    /// </summary>
    public static class ExceptionWrapper
    {
        public static XmlDocument SerializeAsXml(Exception exception)
        {
            XmlDocument document = new XmlDocument();
            document.AppendChild(CreateElement(document, exception));
            return document;
        }

        private static XmlElement CreateElement(XmlDocument document, Exception exception)
        {
            XmlElement element = document.CreateElement("exception");
            element.SetAttribute("type", exception.GetType().FullName);
            AppendText(element, "message", exception.Message);
            AppendText(element, "source", exception.Source);
            AppendText(element, "stackTrace", exception.StackTrace);
            if (exception.InnerException != null)
            {
                XmlElement inner = document.CreateElement("innerException");
                // Each step down the inner-exception chain nests one more exception element inside
                // an innerException element, so the XML depth follows the length of the chain.
                inner.AppendChild(CreateElement(document, exception.InnerException));
                element.AppendChild(inner);
            }
            return element;
        }

        private static void AppendText(XmlElement parent, string name, string text)
        {
            // A null value, such as the StackTrace of an exception that was never thrown, leaves
            // the child element out rather than writing an empty one.
            if (text == null) return;
            XmlElement child = parent.OwnerDocument.CreateElement(name);
            child.InnerText = text;
            parent.AppendChild(child);
        }
    }
}
