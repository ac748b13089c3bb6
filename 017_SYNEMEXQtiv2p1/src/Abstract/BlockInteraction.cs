using System.Xml;

namespace SYNEMEX.Qtiv2p1.Abstract
{
    /// <summary>
    /// Base class for BlockInteractions - interactions that are displayed as block elements such as tables, paragraphs, divs.
    /// </summary>
    [System.Serializable]
    public abstract class BlockInteraction : Interaction
    {
        public Prompt Prompt { get; set; }

        /// <summary>
        /// Flags the interaction as the item's reportable one; GetReportableInteraction needs
        /// exactly one set.
        /// </summary>
        protected bool _synemexData;
        public bool SynemexData {
            get {
                return _synemexData;
            }
            set {
                _synemexData = value;
            }
        }

        internal BlockInteraction(XmlElement element) : base(element)
        {
            // The prompt is looked up with the qti namespace prefix, so a prompt without that
            // namespace is ignored.
            var promptElement = element.SelectSingleNode("qti:prompt", NamespaceManager) as XmlElement;
            if(promptElement != null)
                Prompt = new Prompt(promptElement);
        }
    }
}
