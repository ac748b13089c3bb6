/*
 * Template container for a course's short description. Text holds the value passed to the
 * constructor. GetText searches only direct children and returns the Text of the first one that
 * implements IEditableTextControl, falling back to an empty string.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYNEMEX.JALNEBEX.VLE.WebControls.Templates
{
    /// <summary>
    /// Container that holds the short description for a course.
    /// </summary>
    public class ShortDescriptionContainer : CompositeControl, ITextControl
    {
        public string Text { get; set; }

        internal ShortDescriptionContainer(string data)
        {
            Text = data;
        }

        internal string GetText()
        {
            foreach (Control c in Controls)
            {
                if (c is IEditableTextControl)
                {
                    IEditableTextControl ctrl = (IEditableTextControl)c;
                    return ctrl.Text;
                }
            }

            return string.Empty;
        }
    }
}
