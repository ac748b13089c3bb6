/*
 * Subclass of SwfObjectInput that adds no members, with both constructors passing straight to the
 * base constructors.
 */
namespace SYNEMEX.Web.UI.WebControls
{
    public class SwfParameter : SwfObjectInput
    {
        public SwfParameter() : base() { }
        public SwfParameter(string name, string value) : base(name, value) { }
    }
}
