using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using SYNEMEX.Qtiv2p1.Choices;

namespace SYNEMEX.Qtiv2p1.Interactions
{
    /// <summary>
    /// Valid only when the element holds an inner choice interaction with options and an inner
    /// extended-text interaction with a response identifier.
    /// </summary>
    public class DropDownInteraction : ChoiceInteraction
    {
        /// <summary>
        /// The unique identifier that this dropdown will render an open text response with. Through this identifier users can set a count that is associated with choices (because this is in a choiceInteraction now...whaa?)
        /// </summary>
        public string SecondaryResponseIdentifier
        {
            get;
            set;
        }

        #region Constructors

        /// <summary>
        /// Base constructor for the dropdown choice interaction.
        /// </summary>
        /// <param name="element">The XmlElement that contains the data for the dropdown choice interaction.</param>
        /// <exception cref="Qtiv2p1.QtiException">Element must be a valid customChoiceInteraction node containing the custom dropdown interaction schema.</exception>
        public DropDownInteraction(XmlElement element)
            : this(element, null) { }

        /// <summary>
        /// The constructor for the dropdown choice interaction.
        /// </summary>
        /// <param name="element">The XmlElement that contains the data for the dropdown choice interaction.</param>
        /// <param name="contentPackage">The synemex content package.</param>
        /// <exception cref="Qtiv2p1.QtiException">Element must be a valid customChoiceInteraction node containing the custom dropdown interaction schema.</exception>
        public DropDownInteraction(XmlElement element, ContentPackage contentPackage)
            : base(element, true)
        {
            // Rejects any other element name before any child lookups, so a plain choice
            // interaction element cannot be read as a dropdown.
            if (element.Name != "customChoiceInteraction")
                throw new QtiException("Not a valid dropdown choice interaction - no interaction found.");

            // Uses descendant searches (".//"), so the inner choice and extended-text interactions
            // may sit at any depth; only the first match of each is used.
            var innerChoiceInteraction = element.SelectSingleNode(".//qti:choiceInteraction", NamespaceManager) as XmlElement;
            var innerExtendedTextInteraction = element.SelectSingleNode(".//qti:extendedTextInteraction", NamespaceManager) as XmlElement;

            if (innerChoiceInteraction == null)    // InnerChoiceInteraction has to have a value
                throw new QtiException("Not a valid dropdown choice interaction - no inner choice interaction found.");
            if (innerExtendedTextInteraction == null)    // InnerExtendedTextInteraction has to have a value
                throw new QtiException("Not a valid dropdown choice interaction - no inner extended text interaction found.");

            // Both attributes are only checked for presence; their values are not read or
            // validated here.
            if (!innerChoiceInteraction.HasAttribute("shuffle"))
                throw new QtiException("Not a valid dropdown choice interaction - no shuffle attribute found.");
            if (!innerChoiceInteraction.HasAttribute("maxChoices"))
                throw new QtiException("Not a valid choice interaction - no max choices attribute found.");

            // Unlike the inner lookups, this is a direct-child search, so simple choices nested
            // deeper in the inner choice interaction are not found and fail the check below.
            var simpleChoices = innerChoiceInteraction.SelectNodes("qti:simpleChoice", NamespaceManager);
            if (simpleChoices == null || simpleChoices.Count <= 0)
                throw new QtiException("Not a valid dropdown choice interaction - no simple choices found.");

            if (!innerExtendedTextInteraction.HasAttribute("responseIdentifier"))
                throw new QtiException("Not a valid dropdown choice interaction - no identifier found on inner extended text interaction.");
            // An empty responseIdentifier attribute passes the check above and is stored as an
            // empty string.
            SecondaryResponseIdentifier = innerExtendedTextInteraction.GetAttribute("responseIdentifier");

            ContentPackage = contentPackage;
            // Replaces the list with one built only from the inner choice interaction's simple
            // choices.
            SimpleChoices = new List<SimpleChoice>();

            // Choice order follows document order; nothing here applies the shuffle setting.
            foreach (XmlElement choice in simpleChoices)
                SimpleChoices.Add(new SimpleChoice(choice));

            SynemexData = true;

            #region Child Nodes

            //Though not required in the qti spec to have a prompt, the synemex schema does.
            var promptNode = innerChoiceInteraction.SelectSingleNode("qti:prompt", NamespaceManager) as XmlElement;
            // A missing prompt is tolerated here despite the comment above; Prompt is then left as
            // set by the base constructor.
            if (promptNode != null)
                Prompt = new Prompt(promptNode);

            #endregion
        }

        #endregion
    }
}
