/*
 * Same shape as SwfParameter, a separate SwfObjectInput subclass whose constructors only forward
 * name and value to base.
 */
namespace SYNEMEX.Web.UI.WebControls
{
    public class SwfVariable : SwfObjectInput
    {
        public SwfVariable() : base() { }
        public SwfVariable(string name, string value) : base(name, value) { }
    }
}
