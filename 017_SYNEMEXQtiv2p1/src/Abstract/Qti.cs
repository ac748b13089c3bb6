/*
 * Base class for QTI model objects read from XmlElements. The element constructor takes the
 * document root's default namespace and binds it to the prefix "qti" in NamespaceManager. Every
 * child and list getter runs "qti:"-prefixed XPath through that manager, so a derived constructor
 * must pass its element to the base constructor before calling any getter. Static attribute
 * helpers turn attribute text into typed values, giving a default or null when the attribute is
 * absent. Output runs the other way: each ToXml method opens an XmlWriter and hands it to the
 * subclass's WriteXml.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SYNEMEX.Qtiv2p1.Abstract
{
    /// <summary>
    /// The class is marked for both binary serialization and IXmlSerializable. Fields marked
    /// NonSerialized are skipped by binary serialization, so a binary-deserialized object has no
    /// namespace manager.
    /// </summary>
    [Serializable]
    [KnownType(typeof(Qti))]
    public abstract class Qti : IXmlSerializable
    {
        [NonSerialized]
        private XmlNamespaceManager _namespaceManager;

        /// <summary>
        /// Static, so a single instance is shared by every object of every derived class. It is
        /// created once, when the type is first used.
        /// </summary>
        [NonSerialized]
        internal static readonly Random RandomGenerator = new Random();

        /// <summary>
        /// Both constructors set this to false, and nothing in this class ever sets it to true.
        /// </summary>
        [NonSerialized]
        public bool ElementsHaveBeenSelectedOrShuffled;

        #region Properties

        public XmlNamespaceManager NamespaceManager
        {
            get { return _namespaceManager; }
            private set { _namespaceManager = value; }
        }

        #endregion

        /// <summary>
        /// A null element throws QtiException. An element with no owner document is accepted but
        /// leaves NamespaceManager null.
        /// </summary>
        protected Qti(XmlElement element)
        {
            ElementsHaveBeenSelectedOrShuffled = false;

            if (element == null)
            {
                throw new QtiException("Not a valid object - Xml cannot be null.");
            }
            if (element.OwnerDocument != null)
            {
                if (element.OwnerDocument.DocumentElement == null)
                {
                    throw new QtiException("Could not determine Xml document element");
                }
                else
                {
                    // The namespace comes from the root of the whole document, not from the
                    // element itself, so a nested element uses its document's namespace. XPath 1.0
                    // has no default namespace, which is why the value is bound to the explicit
                    // "qti" prefix.
                    var defaultnamespace = element.OwnerDocument.DocumentElement.GetAttribute("xmlns");

                    //Create the XML namespace manager, we need it for XPath searches:
                    SetNamespaceManager(element, defaultnamespace);
                }
            }
        }

        /// <summary>
        /// Any earlier manager is replaced. Only the "qti" prefix is registered, so subclass XPath
        /// must use it. A null node, or a node without an owner document, leaves the current
        /// manager as it is.
        /// </summary>
        protected void SetNamespaceManager(XmlNode xmlNode, string defaultnamespace)
        {
            if (xmlNode != null && xmlNode.OwnerDocument != null)
            {
                NamespaceManager = new XmlNamespaceManager(xmlNode.OwnerDocument.NameTable);
                NamespaceManager.AddNamespace("qti", defaultnamespace);
            }
        }

        /// <summary>
        /// Builds an object without XML. NamespaceManager stays null, so the XPath getters need
        /// SetNamespaceManager before they can be used.
        /// </summary>
        protected Qti()
        {
            ElementsHaveBeenSelectedOrShuffled = false;
        }

        /// <summary>
        /// XmlSerializer calls this IXmlSerializable entry point. Parsing from an element goes
        /// through the element constructor instead.
        /// </summary>
        public abstract void ReadXml(XmlReader reader);

        /// <summary>
        /// Every ToXmlString, ToXmlFile and ToXmlStream overload ends in this override.
        /// </summary>
        public abstract void WriteXml(XmlWriter writer);

        #region Attribute Getters and Setters

        /// <summary>
        /// A present attribute overrides defaultValue. XmlConvert.ToBoolean accepts "true",
        /// "false", "1" and "0", and throws FormatException for any other text rather than falling
        /// back to the default.
        /// </summary>
        internal static bool
            AttributeGetBoolean(XmlElement element, string attribute, bool defaultValue) // convenience method
        {
            if (element.HasAttribute(attribute))
            {
                defaultValue = XmlConvert.ToBoolean(element.GetAttribute(attribute));
            }
            return defaultValue;
        }

        /// <summary>
        /// Nullable form: an absent attribute gives null, so callers can tell "not set" apart from
        /// false.
        /// </summary>
        internal static bool?
            AttributeGetBoolean(XmlElement element, string attribute) // convenience method
        {
            if (element.HasAttribute(attribute))
            {
                return (XmlConvert.ToBoolean(element.GetAttribute(attribute)));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// A missing attribute and a present but empty one give the same result.
        /// </summary>
        internal static string AttributeGetString(XmlElement element, string attribute)
        {
            return element.HasAttribute(attribute) ? element.GetAttribute(attribute) : string.Empty;
        }

        /// <summary>
        /// The default covers only absence. Text that is not a valid 32-bit integer throws
        /// FormatException or OverflowException.
        /// </summary>
        internal static int AttributeGetInt32(XmlElement element, string attribute, int defaultValue)
        {
            if (element.HasAttribute(attribute))
            {
                defaultValue = XmlConvert.ToInt32(element.GetAttribute(attribute));
            }
            return defaultValue;
        }

        internal static int? AttributeGetInt32(XmlElement element, string attribute)
        {
            if (element.HasAttribute(attribute))
            {
                return (XmlConvert.ToInt32(element.GetAttribute(attribute)));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Splits on commas and parses each part, e.g. "3,1,2" gives [3, 1, 2]. A missing attribute
        /// gives null, not an empty array.
        /// </summary>
        internal static int[] AttributeGetInt32Array(XmlElement element, string attribute)
        {
            return element.HasAttribute(attribute)
                ? element.GetAttribute(attribute)
                    .Split(',')
                    .ToList()
                    .ConvertAll(i => XmlConvert.ToInt32(i))
                    .ToArray()
                : null;
        }

        /// <summary>
        /// The text is parsed as single precision and then widened to double. For example, "0.1"
        /// returns 0.100000001490116..., not 0.1. A float default is widened the same way.
        /// </summary>
        internal static double AttributeGetFloat(XmlElement element, string attribute, float defaultValue)
        {
            if (element.HasAttribute(attribute))
            {
                defaultValue = XmlConvert.ToSingle(element.GetAttribute(attribute));
            }
            return defaultValue;
        }

        internal static double? AttributeGetFloat(XmlElement element, string attribute)
        {
            if (element.HasAttribute(attribute))
            {
                return (double)XmlConvert.ToSingle(element.GetAttribute(attribute));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Parsing ignores case. Unlike the other getters, text that names no member falls back to
        /// defaultValue instead of throwing.
        /// </summary>
        internal static T AttributeGetEnum<T>(XmlElement element, string attribute, T defaultValue)
        {
            if (!element.HasAttribute(attribute))
            {
                return defaultValue;
            }
            try
            {
                return ((T)(Enum.Parse(typeof(T), element.GetAttribute(attribute), true)));
            }
            catch
            {
                return defaultValue;
            }
        }

        #endregion

        #region Composite Attribute Getters and Setters

        /// <summary>
        /// The three listed formats are tried in order. Text that matches none of them becomes a
        /// QtiException naming the attribute and its value.
        /// </summary>
        internal static DateTime AttributeGetDateTime(XmlElement element, string attributeName)
        {
            var value = element.GetAttribute(attributeName);
            try
            {
                return XmlConvert.ToDateTime(value, new[] { "u", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss" });
            }
            catch (FormatException)
            {
                throw new QtiException(string.Format("Invalid date format in '{0}' attribute, value '{1}'", attributeName, value));
            }
        }


        #endregion

        #region Child Element Getters and Setters

        /// <summary>
        /// Each single-child getter takes the first matching direct child in the qti namespace, or
        /// returns null when there is none.
        /// </summary>
        internal TimeLimits GetTimeLimits(XmlElement element)
        {
            var node = element.SelectSingleNode("qti:timeLimits", NamespaceManager);
            return node != null ? new TimeLimits(node as XmlElement) : null;
        }

        internal ItemSessionControl GetItemSessionControl(XmlElement element)
        {
            var node = element.SelectSingleNode("qti:itemSessionControl", NamespaceManager);

            return node != null ? new ItemSessionControl(node as XmlElement) : null;
        }

        internal Selection GetSelection(XmlElement element)
        {
            var node = element.SelectSingleNode("qti:selection", NamespaceManager);
            return node != null ? new Selection(node as XmlElement) : null;
        }

        internal Ordering GetOrdering(XmlElement element)
        {
            var node = element.SelectSingleNode("qti:ordering", NamespaceManager);
            return node != null ? new Ordering(node as XmlElement) : null;
        }

        internal OutcomeProcessing GetOutcomeProcessing(XmlElement element)
        {
            var node = element.SelectSingleNode("qti:outcomeProcessing", NamespaceManager);
            return node != null ? new OutcomeProcessing(node as XmlElement) : null;
        }

        internal ResponseProcessing GetResponseProcessing(XmlElement element)
        {
            var node = element.SelectSingleNode("qti:responseProcessing", NamespaceManager);
            return node != null ? new ResponseProcessing(node as XmlElement) : null;
        }

        internal TemplateProcessing GetTemplateProcessing(XmlElement element)
        {
            var node = element.SelectSingleNode("qti:templateProcessing", NamespaceManager);
            return node != null ? new TemplateProcessing(node as XmlElement) : null;
        }

        /// <summary>
        /// List getters return null, not an empty list, when no child matches, so callers must
        /// check for null.
        /// </summary>
        internal List<Stylesheet> GetStylesheets(XmlElement element)
        {
            var nodelist = element.SelectNodes("qti:stylesheet", NamespaceManager);
            return nodelist != null && nodelist.Count > 0
                ? nodelist.Cast<XmlNode>().Select(node => new Stylesheet(node as XmlElement)).ToList()
                : null;
        }

        internal List<ModalFeedback> GetModalFeedbacks(XmlElement element)
        {
            var nodelist = element.SelectNodes("qti:modalFeedback", NamespaceManager);
            return nodelist != null && nodelist.Count > 0
                ? nodelist.Cast<XmlNode>().Select(xmlnode => new ModalFeedback(xmlnode as XmlElement)).ToList()
                : null;
        }

        #endregion

        #region List Getters and Setters

        #region Variables

        /// <summary>
        /// Follows the same null-when-none rule. Declarations keep document order.
        /// </summary>
        internal List<Declarations.OutcomeDeclaration> GetOutcomeDeclarations(XmlElement element)
        {
            var nodelist = element.SelectNodes("qti:outcomeDeclaration", NamespaceManager);
            return nodelist != null && nodelist.Count > 0
                ? nodelist.Cast<XmlNode>()
                    .Select(node => new Declarations.OutcomeDeclaration(node as XmlElement))
                    .ToList()
                : null;
        }

        internal List<Declarations.ResponseDeclaration> GetResponseDeclarations(XmlElement element)
        {
            var nodelist = element.SelectNodes("qti:responseDeclaration", NamespaceManager);
            return nodelist != null && nodelist.Count > 0
                ? nodelist.Cast<XmlNode>()
                    .Select(node => new Declarations.ResponseDeclaration(node as XmlElement))
                    .ToList()
                : null;
        }

        internal List<Declarations.TemplateDeclaration> GetTemplateDeclarations(XmlElement element)
        {
            var nodelist = element.SelectNodes("qti:templateDeclaration", NamespaceManager);
            return nodelist != null && nodelist.Count > 0
                ? nodelist.Cast<XmlNode>()
                    .Select(node => new Declarations.TemplateDeclaration(node as XmlElement))
                    .ToList()
                : null;
        }

        #endregion

        /// <summary>
        /// Splits the view attribute on single spaces and parses each name case-sensitively, e.g.
        /// "candidate scorer" gives [candidate, scorer]. An unknown name throws ArgumentException,
        /// and an absent attribute gives an empty list.
        /// </summary>
        protected static List<Enums.View> AttributeGetViews(XmlElement element)
        {
            var list = new List<Enums.View>();
            if (element.HasAttribute("view"))
            {
                var attributeResult = AttributeGetString(element, "view");
                list.AddRange(attributeResult.Split(' ').Select(v => (Enums.View)Enum.Parse(typeof(Enums.View), v)));
            }
            return list;
        }

        /// <summary>
        ///     Returns a collection of output variables + templates defined in the Element's children
        ///     that need to be processed as part of the Template Processing.
        /// </summary>
        /// <param name="element"></param>
        protected static List<ItemVariable> GetItemVariables(XmlElement element)
        {
            var outputVariables = new List<ItemVariable>();

            // Only direct child elements are scanned. Matching uses the element's qualified Name,
            // and children with any other name are dropped without error.
            foreach (XmlNode n in element.ChildNodes)
            {
                if (n.NodeType != XmlNodeType.Element)
                    continue;

                var childElement = n as XmlElement;

                //templateVariables have their own processor, therefore we handover 
                //outputVariables that are out-comes or responses...
                if (childElement == null || childElement.Name == "templateVariable")
                    continue;

                if (childElement.Name == "outcomeVariable")
                {
                    outputVariables.Add(new OutcomeVariable(childElement));
                }
                if (childElement.Name == "responseVariable")
                {
                    outputVariables.Add(new ResponseVariable(childElement));
                }
            }
            return outputVariables;
        }

        /// <summary>
        /// Unlike the list getters above, no matching child gives an empty list rather than null.
        /// </summary>
        protected List<SessionIdentifier> GetSessionIdentifiers(XmlElement element)
        {
            var sessionIdentifiers = new List<SessionIdentifier>();
            var sessionIdentifierElements = element.SelectNodes("qti:sessionIdentifier", NamespaceManager);
            if (sessionIdentifierElements != null)
            {
                sessionIdentifiers.AddRange(
                    sessionIdentifierElements.OfType<XmlElement>()
                        .Select(sessionIdentifierElement => new SessionIdentifier(sessionIdentifierElement)));
            }
            return sessionIdentifiers;
        }

        /// <summary>
        /// Starts with "QR0" and appends one digit per loop until the string is ten characters
        /// long. Next(9) yields 0 to 8, so each of the seven added digits is in that range, e.g.
        /// "QR04718203".
        /// </summary>
        public static string NewIdentifier(Random random)
        {
            var sb = new StringBuilder("QR0");
            while (sb.Length < 10)
            {
                sb.Append(random.Next(9));
            }
            return sb.ToString();
        }

        #endregion

        // Custom Xml Serialization:
        public string ToXmlString()
        {
            return ToXmlString(null);
        }

        /// <summary>
        /// Null settings means XmlWriter's defaults. The writer is flushed and closed before the
        /// builder is read, so no buffered output is lost.
        /// </summary>
        public string ToXmlString(XmlWriterSettings settings)
        {
            var sb = new StringBuilder();
            using (var writer = XmlWriter.Create(sb, settings))
            {
                WriteXml(writer);
                writer.Flush();
                writer.Close();
            }
            return sb.ToString();
        }

        /// <summary>
        /// XmlWriter.Create(path) creates the file or overwrites an existing one, using default
        /// writer settings.
        /// </summary>
        public void ToXmlFile(string path)
        {
            using (var writer = XmlWriter.Create(path))
            {
                WriteXml(writer);
                writer.Flush();
                writer.Close();
            }
        }

        public void ToXmlStream(System.IO.Stream stream)
        {
            ToXmlStream(stream, null);
        }

        /// <summary>
        /// Disposing the writer leaves the caller's stream open unless the settings set
        /// CloseOutput, so the caller still owns the stream.
        /// </summary>
        public void ToXmlStream(System.IO.Stream stream, XmlWriterSettings settings)
        {
            using (var writer = XmlWriter.Create(stream, settings))
            {
                WriteXml(writer);
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// IXmlSerializable allows null here, and no schema is supplied.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }
    }
}
