/*
 * Abstract base for inline interactions, adding nothing to Interaction's parsing.
 */
using System.Xml;

namespace SYNEMEX.Qtiv2p1.Abstract
{
    [System.Serializable]
    public abstract class InlineInteraction : Interaction
    {
        protected InlineInteraction(XmlElement element) : base(element)
        {
        }
    }
}
