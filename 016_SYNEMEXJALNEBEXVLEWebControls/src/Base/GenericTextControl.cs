/*
 * Gives composite controls a Text property kept in view state across postbacks.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYNEMEX.JALNEBEX.VLE.WebControls.Base
{
   public abstract class GenericTextControl : CompositeControl
   {
      /// <summary>
      /// The text property
      /// </summary>
      [
      Bindable(true),
      Category("Appearance"),
      DefaultValue(""),
      Localizable(true)
      ]
      public string Text
      {
         get
         {
            var text = (string)ViewState["Text"];
            // An unset or null entry reads back as an empty string, so callers never get null.
            return (text ?? string.Empty);
         }
         set
         {
            ViewState["Text"] = value;
         }
      }
   }
}
