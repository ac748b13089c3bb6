/*
 * Base for answer choices: it requires an identifier attribute, reads the optional fixed and
 * authoringId attributes, and exposes its one identifier as a leaf list for shuffling.
 */
using System.Collections.Generic;
using SYNEMEX.Qtiv2p1.SelectionAndOrdering;
using System.Xml;

namespace SYNEMEX.Qtiv2p1.Abstract
{
    [System.Serializable]
    public abstract class Choice : BodyElement, IShufflable
    {
        public string Identifier { get; set; }
        public bool Fixed { get; private set; }
        public string AuthoringId { get; private set; }


        /// <summary>
        /// Builds a new one-item list on each call, so changing it leaves the choice untouched.
        /// </summary>
        public List<string> LeafIdentifiers {
            get {
                return new List<string> { Identifier };
            }
        }

        internal Choice(XmlElement element) : base(element) {
            if (!element.HasAttribute("identifier"))
                throw new QtiException("Not a valid choice - no identifier");
            Identifier = element.GetAttribute("identifier");
            Fixed = AttributeGetBoolean(element, "fixed", false);
            AuthoringId = element.HasAttribute("authoringId") ? element.GetAttribute("authoringId") : null;
        }

        public override int InteractionCount { get { return 0; } }
    }
}
