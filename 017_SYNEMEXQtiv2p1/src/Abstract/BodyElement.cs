/*
 * Builds and maintains a tree of QTI body elements from XML, keeping each node's source XmlNode
 * beside its parsed children. The element constructor reads the common attributes, then
 * AddChildren walks the child nodes: FromXmlElement and NewInteractionElement turn XHTML tags and
 * interaction elements into typed nodes, and text becomes PlainTextElement. Shuffling, sequence
 * application and interaction lookup recurse over Children, and Interaction overrides the
 * flat-list and sequence steps to stop at itself. The add and remove methods change both Children
 * and QtiXml so the two stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SYNEMEX.Qtiv2p1.Choices;
using SYNEMEX.Qtiv2p1.Interactions;
using SYNEMEX.Qtiv2p1.Xhtml;
using SYNEMEX.Qtiv2p1.Enums;
using SYNEMEX.Web;
using System.Web.UI;
using SYNEMEX.Qtiv2p1.SelectionAndOrdering;

namespace SYNEMEX.Qtiv2p1.Abstract
{
    [System.Serializable]
    public abstract class BodyElement : Qti {
        private readonly List<BodyElement> _children = new List<BodyElement>();

        protected BodyElement() { }
        /// <summary>
        /// Stores only the node, with no attributes read and no children built, so Children stays
        /// empty.
        /// </summary>
        protected BodyElement(XmlNode node)
        {
            _qtiXml = node;
        }

        /// <summary>
        /// Runs the whole recursive parse: each child element's constructor calls back into
        /// AddChildren, so one call builds the entire subtree below element.
        /// </summary>
        protected BodyElement(XmlElement element) : base(element)
        {
            Id = AttributeGetString(element, "id");
            Class = AttributeGetString(element, "class");
            Lang = AttributeGetString(element, "lang");
            Label = AttributeGetString(element, "label");
            AddChildren(element);
            _qtiXml = element;
        }

        protected string Id;
        protected string Class;
        protected string Lang;
        protected string Label;

        /// <summary>
        /// Not carried through serialization, so a deserialized instance has a null QtiXml and
        /// cannot use the methods that edit the XML.
        /// </summary>
        [NonSerialized] private readonly XmlNode _qtiXml;

        /// <summary>
        /// How many interactions this node counts as; choices report 0 and interactions 1.
        /// </summary>
        public abstract int InteractionCount { get; }

        public List<BodyElement> Children
        {
            get { return _children; }
        }

        public XmlNode QtiXml {
            get { return _qtiXml; }
        }

        /// <summary>
        /// Elements that FromXmlElement cannot map return null and are dropped along with their
        /// subtrees; comments and processing instructions match no case and are skipped. Text,
        /// CDATA and whitespace nodes are all kept, so mixed content keeps its order.
        /// </summary>
        public void AddChildren(XmlElement element) {
            foreach (XmlNode node in element.ChildNodes) {
                switch (node.NodeType) {
                    case XmlNodeType.Element:
                        var childElement = (XmlElement)node;
                        var child = FromXmlElement(childElement);
                        if (child != null)
                            Children.Add(child);
                        break;
                    case XmlNodeType.Text:
                    case XmlNodeType.CDATA:
                    case XmlNodeType.Whitespace:
                    case XmlNodeType.SignificantWhitespace:
                        Children.Add(new PlainTextElement(node));
                        break;
                }
            }
        }

        /// <summary>
        /// Appends the element's own WriteXml output as the last child of QtiXml; disposing the
        /// navigator's writer is what commits the written nodes to the document.
        /// </summary>
        public void AddChildAndUpdateUnderlyingXml(BodyElement element)
        {
            Children.Add(element);
            var doc = new XmlDocument();
            using (var writer = QtiXml.CreateNavigator().AppendChild()) {
                element.WriteXml(writer);
            }
        }

        /// <summary>
        /// Works like the appending version but inserts at index 0 of Children and before the first
        /// child in the XML.
        /// </summary>
        public void AddChildAsFirstElementAndUpdateUnderlyingXml(BodyElement element) {
            Children.Insert(0, element);
            var doc = new XmlDocument();
            using (var writer = QtiXml.CreateNavigator().PrependChild()) {
                element.WriteXml(writer);
            }
        }

        /// <summary>
        /// From Children every non-Interaction node goes, text nodes included; in the XML only
        /// element children are matched, by a case-sensitive search for 'Interaction' in the local
        /// name, so &lt;p&gt; or &lt;prompt&gt; is deleted while &lt;choiceInteraction&gt; stays.
        /// </summary>
        public void RemoveNonInteractionElements() {
            Children.RemoveAll(be => !(be is Interaction));
            var nodesToDelete = QtiXml.SelectNodes("child::*[not(contains(local-name(), 'Interaction'))]");
            foreach (XmlNode node in nodesToDelete) {
                QtiXml.RemoveChild(node);
            }
        }

        /// <summary>
        /// A tag counts as XHTML when its recapitalised name is an HtmlTextWriterTag member: 'div'
        /// becomes 'Div' and matches, while 'choiceInteraction' becomes 'Choiceinteraction' and
        /// does not. An interaction element whose parent is also an interaction element gets no
        /// node of its own, and anything else returns null.
        /// </summary>
        public BodyElement FromXmlElement(XmlElement xml) {
            if (Enum.IsDefined(typeof(HtmlTextWriterTag), CapitaliseFirstLetterDecapitaliseRest(xml.Name))) {
                return new XhtmlElement(xml);
            }
            if (Interaction.IsInteractionNodeName(xml.Name) && (xml.ParentNode == null || !Interaction.IsInteractionNodeName(xml.ParentNode.Name))) {
                return NewInteractionElement(xml);
            }
            return null;
        }


        private Interaction NewInteractionElement(XmlElement xml) {
            if (!Interaction.IsInteractionNodeName(xml.Name)) {
                return null;
            }
            Type type = null;

            if(xml.Name == "customChoiceInteraction") {
                //If we don't have an other type and we don't have a SYNEMEXDisplayType, or we have a blank type,
                //OR The Type is a dropdown
                if( xml.HasAttribute("other") == false &&
                    (xml.HasAttribute("SYNEMEXDisplayType") == false || xml.GetAttribute("SYNEMEXDisplayType") == "" || xml.GetAttribute("SYNEMEXDisplayType") == "dropdown")
                ) {
                    var synemexOriginalType = "";
                    if (xml.HasAttribute("SYNEMEXDisplayType")) {
                        synemexOriginalType = xml.GetAttribute("SYNEMEXDisplayType");
                    }
                    // The wrapper is set aside: its nested choiceInteraction becomes the element
                    // to build, and the display type is copied onto it so the checks below still
                    // see it.
                    xml = (System.Xml.XmlElement)xml.SelectSingleNode("qti:choiceInteraction", NamespaceManager);
                    if (synemexOriginalType.Length > 0) {
                        xml.SetAttribute("SYNEMEXDisplayType", synemexOriginalType);
                    }
                } 
            }

            // A customInteraction gives an interaction only when its type is LikertType; any other
            // type leaves type null, and the method returns null.
            if (xml.Name.ToUpper() == Enum.GetName(typeof(QtiInteractionType), QtiInteractionType.customInteraction).ToUpper()) {
                if (xml.HasAttribute("type") && xml.Attributes["type"].Value == Interaction.LikertType) {
                    return new LikertInteraction(xml);
                }
            } else if (xml.HasAttribute("SYNEMEXDisplayType") && !string.IsNullOrWhiteSpace(xml.Attributes["SYNEMEXDisplayType"].Value)) {
                // The display value gets a suffix to form an enum name, so 'dropdown' becomes
                // 'dropdownInteraction'.
                var interactionTypeName = xml.Attributes["SYNEMEXDisplayType"].Value + "Interaction";

                QtiInteractionType qtiInteractionType = QtiInteractionType.choiceInteraction;
                // Enum.Parse is case-sensitive here. On failure the error is reported and the
                // default choiceInteraction is kept, but the IsInteractionNodeName check below
                // then fails too and the method throws.
                try {
                    qtiInteractionType = (QtiInteractionType)Enum.Parse(typeof(QtiInteractionType), interactionTypeName);
                } catch (Exception) {
                    SYNEMEX.Web.Utility.HandleException(new Exception(string.Format("Unable to parse passed interaction type: {0} to enum.", interactionTypeName)));
                }

                // Worked case: display type 'dropdown' without 'other' gets dropdown='true' and
                // becomes a ChoiceInteraction. With 'other', type stays null and falls through to
                // GetSYNEMEXDisplayType, which gives CustomChoiceInteraction.
                if (xml.HasAttribute("SYNEMEXDisplayType") && qtiInteractionType == QtiInteractionType.dropdownInteraction) {
                    xml.SetAttribute("dropdown", "true");
                    if(xml.HasAttribute("other") == false) {
                        type = typeof(ChoiceInteraction);
                    }
                } else if (xml.HasAttribute("SYNEMEXDisplayType")) {
                    if (
                        qtiInteractionType == QtiInteractionType.numberMatchInteraction ||
                        qtiInteractionType == QtiInteractionType.textMatchInteraction
                    ) {
                        type = typeof(CustomChoiceInteraction);
                    }
                }

                // GetSYNEMEXDisplayType maps only five kinds, so a known name outside them still
                // yields null, and the method returns null instead of throwing.
                if (type == null && xml.HasAttribute("SYNEMEXDisplayType") && Interaction.IsInteractionNodeName(xml.Attributes["SYNEMEXDisplayType"].Value + "Interaction")) {
                    type = Interaction.GetSYNEMEXDisplayType(qtiInteractionType);
                } else if (type == null && xml.HasAttribute("SYNEMEXDisplayType")) {
                    throw new Exception(string.Format("Unknown synemexDisplayType passed: {0} , don't know how to process this type", xml.Attributes["SYNEMEXDisplayType"].Value + "Interaction"));
                }
            } else {
                // With no display type, the element name is resolved case-insensitively to a class
                // in the Interactions namespace, such as choiceInteraction to ChoiceInteraction;
                // an unresolved name gives null.
                type = Type.GetType("SYNEMEX.Qtiv2p1.Interactions." + xml.Name, false, true);
            }

            if (type == null)
                return null;

            // Activator.CreateInstance looks for a public constructor that accepts the XmlElement
            // and throws MissingMethodException when there is none.
            return Activator.CreateInstance(type, xml) as Interaction;
        }

        static string CapitaliseFirstLetterDecapitaliseRest(string text) {
            return text.Substring(0, 1).ToUpperInvariant() + text.Substring(1).ToLower();
        }

        /// <summary>
        /// Merges every child's shuffle results into one dictionary; ToDictionary throws
        /// ArgumentException if two children report the same key. The flag is set even when no
        /// child shuffled anything.
        /// </summary>
        public virtual Dictionary<string, string[]> DoShuffle()
        {
            var results = 
                Children.Select(child => child.DoShuffle()) //Gotta do shuffles from children
                    .SelectMany(shuffleResults => shuffleResults)
                    .ToDictionary(keyValuePair => keyValuePair.Key, keyValuePair => keyValuePair.Value);
            ElementsHaveBeenSelectedOrShuffled = true;
            return results;
        }

        /// <summary>
        /// Passes the sequence down to every child; Interaction overrides this to do nothing, so
        /// the recursion stops at interactions unless a subclass overrides it again.
        /// </summary>
        public virtual void ApplySequenceToInteraction(string interactionResponseResponseId, List<string> choiceSequence) {
            foreach (var child in Children) {
                child.ApplySequenceToInteraction(interactionResponseResponseId, choiceSequence);
            }
            ElementsHaveBeenSelectedOrShuffled = true;
        }

        /// <summary>
        /// Gets all interactions for the item.
        /// </summary>
        /// <returns>A flat enumeration of all interactions.</returns>
        public virtual List<Interaction> GetInteractionsFlatList() {
            // Each Interaction returns only itself, so nodes beneath an interaction are not
            // searched.
            var flatList = new List<Interaction>();
            foreach (var child in Children) {
                flatList.AddRange(child.GetInteractionsFlatList());
            }
            return flatList;
        }

        /// <summary>
        /// Returns the single BlockInteraction flagged SynemexData; zero such interactions or
        /// several both give null.
        /// </summary>
        public Interaction GetReportableInteraction() {
            var interactions = new List<Interaction>();
            foreach (var child in Children) {
                interactions.AddRange(child.GetInteractionsFlatList().Where(i => i is BlockInteraction && ((BlockInteraction)i).SynemexData));
            }
            if(interactions.Count != 1) {
                return null;
            }
            return interactions.FirstOrDefault();
        }
        
        /// <summary>
        /// Collects the EmailInteractions whose UsingEmail is true, in document order.
        /// </summary>
        public IEnumerable<EmailInteraction> GetEmailInteractionsToSend() {
            var emailInteractions = new List<EmailInteraction>();
            foreach (var child in Children) {
                emailInteractions.AddRange(child.GetInteractionsFlatList()
                    .Where(i => i is EmailInteraction && ((EmailInteraction)i).UsingEmail)
                    .Select(ei => ei as EmailInteraction)); 
            }
            return emailInteractions;
        }
    }
}
