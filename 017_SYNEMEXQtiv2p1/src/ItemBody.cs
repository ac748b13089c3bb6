using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// Qti 2.1 'Body' containing a collection of elements together with associated attributes as defined by the various qti interaction types.
    /// </summary>
    /// <remarks>This class models the 'itemBody' QTI element.</remarks>
    [Serializable]
    public class ItemBody : BodyElement
    {
        #region Properties

        /// <summary>
        /// Gets or sets the content package.
        /// </summary>
        /// <value>
        /// The content package.
        /// </value>
        public ContentPackage ContentPackage { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ItemBody"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        public ItemBody(XmlElement element)
            : this(element, null)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ItemBody"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="contentPackage">The content package</param>
        /// <exception cref="QtiException">
        /// Not a valid item body - no data found.
        /// or
        /// Not a valid item body - all identifiers must be unique.
        /// </exception>
        public ItemBody(XmlElement element, ContentPackage contentPackage) 
            : base(element)
        {
            // Rejects any element not named itemBody before the uniqueness check.
            if (element.Name != "itemBody")
            {
                throw new QtiException("Not a valid item body - no data found.");
            }

            //Check for unique identifiers
            var identifiers = element.SelectNodes(".//@identifier", NamespaceManager);
            List<XmlAttribute> identifierList = null;
            if (identifiers != null)
            {
                // Every identifier attribute at any depth is collected, regardless of which
                // element carries it.
                identifierList = identifiers.Cast<XmlAttribute>().ToList();
            }
            if (identifierList != null)
            {
                // Any value seen twice throws, even on unrelated element types, e.g. a choice and
                // an interaction both named "A".
                var map = new Dictionary<string, string>();
                foreach (var attribute in identifierList)
                {
                    if (!map.ContainsKey(attribute.Value))
                    {
                        map.Add(attribute.Value, string.Empty);
                    }
                    else
                    {
                        throw new QtiException("Not a valid item body - all identifiers must be unique.");
                    }
                }
            }
            ContentPackage = contentPackage;
        }
        #endregion
        /// <summary>
        /// Gets the interaction count.
        /// </summary>
        /// <value>
        /// The interaction count.
        /// </value>
        public override int InteractionCount
        {
            get
            {
                var interactionCount = 0;
                // Interactions nested inside other interactions are not counted, since recursion
                // stops at the first interaction found.
                foreach (var bodyItem in Children)
                {
                    interactionCount += CountInteractions(bodyItem);
                }
                return interactionCount;
            }
        }

        private static int CountInteractions(BodyElement qtiElement)
        {
            //Text nodes will not have any child-nodes, so we're done.
            if ((qtiElement.QtiXml.NodeType != XmlNodeType.Element)) return 0;

            //If the the current node is a known interaction type, it will have one and only one interaction.
            if (!Interaction.IsInteractionNodeName(qtiElement.QtiXml.Name))
            {
                var interactionCount = 0;
                foreach (var node in qtiElement.Children)
                {
                    interactionCount += CountInteractions(node as BodyElement);
                }
                return interactionCount;
            }
            return 1;
        }

        /// <summary>
        /// Apply the choiceSequence to interaction.
        /// </summary>
        /// <param name="interactionResponseResponseId">The interaction response response id.</param>
        /// <param name="choiceSequence">The choice sequence.</param>
        public override void ApplySequenceToInteraction(string interactionResponseResponseId, List<string> choiceSequence)
        {
            //Apply the choice sequences to the body items
            foreach (var bodyItem in Children)
            {
                bodyItem.ApplySequenceToInteraction(interactionResponseResponseId, choiceSequence);
            }
            // Set after all children are updated, so the flag marks that the shown order no longer
            // matches the source.
            ElementsHaveBeenSelectedOrShuffled = true;
        }

        #region Xml Serialisation
        /// <summary>
        /// Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader" /> stream from which the object is deserialized.</param>
        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Xml.XmlWriter" /> stream to which the object is serialized.</param>
        public override void WriteXml(XmlWriter writer)
        {
            // The stored element is written as is, so changes made by the Replace methods below
            // appear in the output.
            QtiXml.WriteTo(writer);
        }
        #endregion

        /// <summary>
        /// Replaces the incomplete match source.
        /// </summary>
        /// <param name="interactionId">The interaction identifier.</param>
        /// <param name="sourceXML">The source xml.</param>
        public void ReplaceIncompleteMatchSource(string interactionId, string sourceXML)
        {
            var ns = new XmlNamespaceManager(QtiXml.OwnerDocument.NameTable);
            ns.AddNamespace("qti", "http://www.imsglobal.org/xsd/imsqti_v2p1");
            // The query starts at the document root, so it matches interactions anywhere in the
            // owning document, not only in this body; only a first simpleMatchSet that is empty is
            // filled.
            foreach (var node in QtiXml.SelectNodes("//qti:matchInteraction[@responseIdentifier='" + interactionId + "']/qti:simpleMatchSet[position()=1 and not(node())]", ns))
            {
                ((XmlNode)node).InnerXml = sourceXML;
            }
        }
        /// <summary>
        /// Replaces the simple choices.
        /// </summary>
        /// <param name="interactionId">The interaction identifier.</param>
        /// <param name="sourceXML">The source xml.</param>
        public void ReplaceSimpleChoices(string interactionId, string sourceXML)
        {
            var ns = new XmlNamespaceManager(QtiXml.OwnerDocument.NameTable);
            ns.AddNamespace("qti", "http://www.imsglobal.org/xsd/imsqti_v2p1");
            var currentNodes = QtiXml.SelectNodes("//qti:choiceInteraction[@responseIdentifier='" + interactionId + "']/qti:simpleChoice", ns);
            var parent = QtiXml.SelectSingleNode("//qti:choiceInteraction[@responseIdentifier='" + interactionId + "']", ns);
            foreach (XmlNode node in currentNodes)
            {
                // The old choices are removed before appending, so the new XML replaces them
                // rather than adding to them.
                parent.RemoveChild(node);
            }
            // Appending through InnerXml reparses the whole interaction, so sourceXML must be a
            // well-formed fragment in the same default namespace context.
            parent.InnerXml += sourceXML;
        }

        /// <summary>
        /// Removes the attribute from match interaction.
        /// </summary>
        /// <param name="interactionId">The interaction identifier.</param>
        /// <param name="attributeName">Name of the attribute.</param>
        public void RemoveAttributeFromMatchInteraction(string interactionId, string attributeName)
        {
            var ns = new XmlNamespaceManager(QtiXml.OwnerDocument.NameTable);
            ns.AddNamespace("qti", "http://www.imsglobal.org/xsd/imsqti_v2p1");
            var parent = QtiXml.SelectSingleNode("//qti:matchInteraction[@responseIdentifier='" + interactionId + "']", ns);
            // Throws if no matchInteraction has this response identifier, because parent is null.
            parent.Attributes.RemoveNamedItem(attributeName);
        }
    }
}
