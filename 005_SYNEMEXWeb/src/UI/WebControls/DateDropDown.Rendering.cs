/*
 * Renders a date as three select elements inside a span and reads them back on post-back.
 * RenderContents orders day, month and year by where their letters appear in the format.
 * RenderSelect writes each list with an empty first option and marks the matching part of
 * DateValue as selected. OnPreRender registers the control for post data, so that LoadPostData is
 * called even though no posted field is named UniqueID itself. LoadPostData rebuilds the date from
 * the three posted fields and reports whether DateValue changed.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Web.UI;

namespace SYNEMEX.Web.UI.WebControls
{
    /// <summary>
    /// Rendering and post-back half of DateDropDown: three selects (day, month, year) named
    /// UniqueID$day, $month and $year, ordered by DisplayFormat ("dMy" when unset: the position of
    /// d, M and y in it). The year list runs from YearLowerBound to YearUpperBound; an unset bound
    /// lies 100 years before / 10 years after YearStart (the current year when unset). Each select
    /// has an empty first option, chosen while DateValue is null.
    /// </summary>
    public partial class DateDropDown
    {
        private const string DaySuffix = "$day";
        private const string MonthSuffix = "$month";
        private const string YearSuffix = "$year";

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Span; }
        }

        private int FirstYear
        {
            // A bound of 0 means unset, so year 0 can never be an explicit bound. With YearStart
            // 2000 and no bounds, the list runs from 1900 to 2010.
            get { return YearLowerBound != 0 ? YearLowerBound : BaseYear - 100; }
        }

        private int LastYear
        {
            get { return YearUpperBound != 0 ? YearUpperBound : BaseYear + 10; }
        }

        private int BaseYear
        {
            get { return YearStart != 0 ? YearStart : DateTime.Today.Year; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null)
            {
                // Without this the page would not call LoadPostData, because the selects post
                // under UniqueID$day and the other suffixes rather than under UniqueID.
                Page.RegisterRequiresPostBack(this);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            string format = string.IsNullOrEmpty(DisplayFormat) ? "dMy" : DisplayFormat;
            char[] parts = { 'd', 'M', 'y' };
            // With "yyyy-MM-dd" the positions are y=0, M=5 and d=8, which gives year, month, day.
            // A letter missing from the format gets int.MaxValue and goes last. Array.Sort does
            // not keep the order of equal keys, so the order among several missing letters is not
            // fixed.
            Array.Sort(parts, (a, b) => Position(format, a).CompareTo(Position(format, b)));
            foreach (char part in parts)
            {
                switch (part)
                {
                    case 'd':
                        // The day list always runs from 1 to 31 whatever the month; impossible
                        // dates are rejected in LoadPostData. A selected value of 0 matches no
                        // option, so the empty first option stays shown.
                        RenderSelect(writer, DaySuffix, 1, 31, DateValue.HasValue ? DateValue.Value.Day : 0, i => i.ToString(CultureInfo.InvariantCulture));
                        break;
                    case 'M':
                        // Only the visible text uses the current culture's month names. The option
                        // values stay 1–12, so parsing the post-back does not depend on culture.
                        RenderSelect(writer, MonthSuffix, 1, 12, DateValue.HasValue ? DateValue.Value.Month : 0, i => CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i));
                        break;
                    default:
                        RenderSelect(writer, YearSuffix, FirstYear, LastYear, DateValue.HasValue ? DateValue.Value.Year : 0, i => i.ToString(CultureInfo.InvariantCulture));
                        break;
                }
            }
        }

        private static int Position(string format, char part)
        {
            int index = format.IndexOf(part);
            // Falls back to the other case of the letter. For "DD/MM/YYYY", 'd' is found through
            // 'D' at 0, 'M' at 3 and 'y' through 'Y' at 6.
            if (index < 0) index = format.IndexOf(char.ToLowerInvariant(part) == part ? char.ToUpperInvariant(part) : char.ToLowerInvariant(part));
            return index < 0 ? int.MaxValue : index;
        }

        private void RenderSelect(HtmlTextWriter writer, string suffix, int first, int last, int selected, Func<int, string> text)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + suffix);
            // The "$" of the suffix is dropped and an underscore used instead, so "$day" gives the
            // id ClientID_day.
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_" + suffix.Substring(1));
            if (!Enabled)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Select);
            // Choosing this empty option posts an empty string, which LoadPostData reads as "no
            // value" for that part.
            writer.AddAttribute(HtmlTextWriterAttribute.Value, string.Empty);
            writer.RenderBeginTag(HtmlTextWriterTag.Option);
            writer.RenderEndTag();
            for (int i = first; i <= last; i++)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Value, i.ToString(CultureInfo.InvariantCulture));
                if (i == selected)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                }
                writer.RenderBeginTag(HtmlTextWriterTag.Option);
                writer.WriteEncodedText(text(i));
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        /// <summary>
        /// Reads the three selects: all empty gives null, a valid day/month/year gives that date,
        /// anything else (e.g. 31 February, a missing part) keeps the current value.
        /// </summary>
        public virtual bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string day = postCollection[UniqueID + DaySuffix];
            string month = postCollection[UniqueID + MonthSuffix];
            string year = postCollection[UniqueID + YearSuffix];
            // When none of the three fields was posted (for example because the selects were
            // disabled, and browsers do not submit disabled fields), DateValue is left alone and
            // false is returned.
            if (day == null && month == null && year == null)
            {
                return false;
            }

            DateTime? value = DateValue;
            if (string.IsNullOrEmpty(day) && string.IsNullOrEmpty(month) && string.IsNullOrEmpty(year))
            {
                value = null;
            }
            else
            {
                int d, m, y;
                // An empty or non-numeric field fails TryParse and keeps the current value. The
                // year and month range checks come before DaysInMonth because that call throws
                // outside 1–9999 and 1–12. For day 31, month 2 and year 2023, DaysInMonth gives
                // 28, so the test fails.
                if (int.TryParse(day, NumberStyles.Integer, CultureInfo.InvariantCulture, out d)
                    && int.TryParse(month, NumberStyles.Integer, CultureInfo.InvariantCulture, out m)
                    && int.TryParse(year, NumberStyles.Integer, CultureInfo.InvariantCulture, out y)
                    && y >= 1 && y <= 9999 && m >= 1 && m <= 12 && d >= 1 && d <= DateTime.DaysInMonth(y, m))
                {
                    value = new DateTime(y, m, d);
                }
            }

            // The nullable comparison treats two nulls as equal, so clearing an already empty
            // control reports no change.
            bool changed = value != DateValue;
            DateValue = value;
            return changed;
        }

        /// <summary>
        /// No change event is raised; the method has an empty body.
        /// </summary>
        public virtual void RaisePostDataChangedEvent()
        {
        }
    }
}
