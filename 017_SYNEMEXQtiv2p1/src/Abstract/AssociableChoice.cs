using System.Xml;

namespace SYNEMEX.Qtiv2p1.Abstract
{
    /// <summary>
    /// A base class for choices that may be associated.
    /// </summary>
    [System.Serializable]
    public abstract class AssociableChoice : Choice
    {
        /// <summary>
        /// matchGroup is optional; AttributeGetString supplies the fallback when it is absent.
        /// </summary>
        internal AssociableChoice(XmlElement element) : base(element)
        {
            MatchGroup = AttributeGetString(element, "matchGroup");
        }

        /// <summary>
        /// The ID of a group of choices that may be matched exclusively between.
        /// </summary>
        public string MatchGroup { get; protected set; }
    }
}
