/*
 * Builds an XML document whose root "message" element carries a numeric status attribute and an
 * ordered list of payload child elements. Every constructor calls Init first, because Status and
 * every Append method work on the root element that Init creates. The Append methods can be called
 * again later to add more children after the constructor's payload. Nodes, serializable objects
 * and streams all pass through AppendXmlNode, which imports their root element into Body, while
 * simple values become small typed elements such as "string" or "int" holding their text.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace SYNEMEX.Web.Services
{
    public class Message
    {
        /// <summary>
        /// Root "message" element of Body, assigned only by Init; it holds the status attribute and
        /// every appended child.
        /// </summary>
        private XmlElement _contents;
        public XmlDocument Body
        {
            get;
            set;
        }

        #region Constructors

        /// <summary>
        /// Leaves the status attribute unset, so Status still reads as Success until it is
        /// assigned.
        /// </summary>
        public Message()
        {
            Init();
        }

        public Message(XmlNode node)
        {
            Init();
            Status = MessageStatus.Success;
            AppendXmlNode(node);
        }

        public Message(IXmlSerializable item)
        {
            Init();
            Status = MessageStatus.Success;
            AppendXmlSerializableObject(item);
        }

        public Message(IEnumerable<IXmlSerializable> items)
        {
            Init();
            Status = MessageStatus.Success;
            foreach (IXmlSerializable item in items)
                AppendXmlSerializableObject(item);
        }

        public Message(string text)
        {
            Init();
            Status = MessageStatus.Success;
            AppendString(text);
        }

        public Message(int number)
        {
            Init();
            Status = MessageStatus.Success;
            AppendInt(number);
        }

        public Message(double number)
        {
            Init();
            Status = MessageStatus.Success;
            AppendDouble(number);
        }

        public Message(bool trueOrFalse)
        {
            Init();
            Status = MessageStatus.Success;
            AppendBool(trueOrFalse);
        }

        public Message(Guid id)
        {
            Init();
            Status = MessageStatus.Success;
            AppendGuid(id);
        }

        /// <summary>
        /// The exception is turned into XML by ExceptionWrapper and then goes through the same
        /// import path as any other node.
        /// </summary>
        public Message(Exception error)
        {
            Init();
            Status = MessageStatus.Exception;
            AppendXmlNode(ExceptionWrapper.SerializeAsXml(error));
        }

        public Message(MessageStatus status, Exception error)
        {
            Init();
            Status = status;
            AppendXmlNode(ExceptionWrapper.SerializeAsXml(error));
        }

        public Message(Stream stream)
        {
            Init();
            Status = MessageStatus.Success;
            AppendStream(stream);
        }

        /// <summary>
        /// Replaces both Body and _contents, so calling it again discards the status and all
        /// content added so far.
        /// </summary>
        protected void Init()
        {
            Body = new XmlDocument();
            _contents = Body.CreateElement("message");
            Body.AppendChild(_contents);
        }
        #endregion

        public MessageStatus Status
        {
            get
            {
                // The status is stored as the enum's integer text, so a member whose value is 2 is
                // stored as "2"; a non-numeric attribute makes int.Parse throw FormatException.
                if (_contents.HasAttribute("status"))
                    return (MessageStatus) int.Parse(_contents.Attributes["status"].InnerText);

                return MessageStatus.Success;
            }
            set
            {
                _contents.SetAttribute("status", ((int) value).ToString());
            }
        }

        public void AppendXmlNode(XmlNode node)
        {
            // Only Document and Element nodes are imported as XML; a document with no root element
            // appends nothing, and any other node type is recorded as a string element holding
            // node.ToString().
            switch (node.NodeType)
            {
                case XmlNodeType.Document:
                    XmlDocument doc = node as XmlDocument;
                    if (doc != null)
                    {
                        XmlElement docEl = doc.DocumentElement;
                        if (docEl != null)
                        {
                            // ImportNode with deep set to true copies the whole subtree into Body,
                            // since a node owned by another document cannot be appended directly.
                            _contents.AppendChild(Body.ImportNode(docEl, true));
                            return;
                        }
                    }
                    return;

                case XmlNodeType.Element:
                    _contents.AppendChild(Body.ImportNode(node, true));
                    return;
            }

            AppendString(node.ToString());
        }

        public void AppendXmlSerializableObject(IXmlSerializable item)
        {
            using (Stream stream = new MemoryStream())
            {
                XmlWriter tw = new XmlTextWriter(stream, Encoding.UTF8);
                tw.WriteStartDocument();
                item.WriteXml(tw);
                tw.WriteEndDocument();
                tw.Flush();

                // Because XmlTextWriter does not allow reading from the underlying stream (why the devil not?),
                // we will have to create a fresh XmlDocument by loading it from the stream it wrote to.
                XmlDocument doc = new XmlDocument();
                stream.Flush();
                // Rewinding is required because the writer leaves the position at the end, and
                // Load would otherwise read nothing.
                stream.Position = 0;

                doc.Load(stream);

                // The reloaded document's root element becomes one child of the message, in call
                // order.
                this.AppendXmlNode(doc);
            }
        }

        public void AppendString(string text)
        {
            XmlElement strEl = Body.CreateElement("string");
            strEl.InnerText = text;
            _contents.AppendChild(strEl);
        }

        public void AppendInt(int number)
        {
            XmlElement intEl = Body.CreateElement("int");
            intEl.InnerText = number.ToString();
            _contents.AppendChild(intEl);
        }

        public void AppendDouble(double number)
        {
            XmlElement dblEl = Body.CreateElement("double");
            // Uses the current culture's default format, so the decimal separator follows the
            // thread culture.
            dblEl.InnerText = number.ToString();
            _contents.AppendChild(dblEl);
        }

        public void AppendBool(bool trueOrFalse)
        {
            XmlElement boolEl = Body.CreateElement("bool");
            // Produces "True" or "False" with a capital first letter.
            boolEl.InnerText = trueOrFalse.ToString();
            _contents.AppendChild(boolEl);
        }

        public void AppendGuid(Guid id)
        {
            XmlElement guidEl = Body.CreateElement("guid");
            // Default Guid format: 32 hex digits in hyphen-separated groups.
            guidEl.InnerText = id.ToString();
            _contents.AppendChild(guidEl);
        }

        public void AppendStream(Stream stream)
        {
            stream.Flush();
            // The stream must be seekable; it is read from the start regardless of its prior
            // position.
            stream.Position = 0;

            XmlDocument doc = new XmlDocument();
            // With no resolver, Load does not fetch external resources referenced by the stream's
            // XML.
            doc.XmlResolver = null;
            doc.Load(stream);

            AppendXmlNode(doc);
        }
    }
}
