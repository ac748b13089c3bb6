/*
 * Holds a nullable DateValue, which is both the default designer property and the value validators
 * read, plus a start year, lower and upper year bounds and a display format, all plain unchecked
 * properties.
 */
using System;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace SYNEMEX.Web.UI.WebControls
{
    [DefaultProperty("DateValue")]
    [ValidationProperty("DateValue")]
    [ToolboxData("<{0}:DateDropDown runat=server></{0}:DateDropDown>")]
    public partial class DateDropDown : WebControl, IPostBackDataHandler
    {
        #region Properties

        public DateTime? DateValue { get; set; }
        public int YearStart { get; set; }
        public int YearLowerBound { get; set; }
        public int YearUpperBound { get; set; }
        public string DisplayFormat { get; set; }

        #endregion
    }
}
