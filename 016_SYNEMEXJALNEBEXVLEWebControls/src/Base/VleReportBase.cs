/*
 * Formats a child item's SCORM lesson status and time spent, looked up by sco id in two
 * dictionaries. The result is either added to a parent as CSS-classed spans or returned as one
 * string; both paths share the same private formatting helpers.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.Library.ExtensionMethodCollection;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace SYNEMEX.JALNEBEX.VLE.WebControls.Base
{
    public class VleReportBase : GenericTextControl
    {
        #region Useful methods
        /// <summary>
        /// Always adds a "completion" span; the " - " separator and the "timetaken" span are added
        /// only when timespent has the id.
        /// </summary>
        protected static void AddChildStatusToControl(Control parent, string scoId,
            Dictionary<string, ScormLessonStatus> taken, Dictionary<string, decimal> timespent)
        {
            HtmlGenericControl statusSpan = new HtmlGenericControl("span")
                                                {InnerText = GetChildCompletionStatus(taken, scoId)};
            statusSpan.Attributes["class"] = "completion";
            parent.Controls.Add(statusSpan);
            if (timespent.ContainsKey(scoId))
            {
                parent.Controls.Add(new Literal() { Text = " - " });
                statusSpan = new HtmlGenericControl("span") { InnerText = "Time spent: " + GetTimespentStr(scoId, timespent) };
                statusSpan.Attributes["class"] = "timetaken";
                parent.Controls.Add(statusSpan);
            }
        }
        /// <summary>
        /// Produces the same text as AddChildStatusToControl, as one string without markup.
        /// </summary>
        protected static string GetChildStatus(string scoId,
            Dictionary<string, ScormLessonStatus> taken, Dictionary<string, decimal> timespent)
        {
            string res = GetChildCompletionStatus(taken, scoId);
            if (timespent.ContainsKey(scoId)) res += " - Time spent: " + GetTimespentStr(scoId, timespent);
            return res; 
        }

        /// <summary>
        /// Values are treated as seconds. Example: 3725 gives 62 minutes, which is over 60, so the
        /// result is "1 hr, 2 min, 5 sec". Exactly 60 stays "60 sec" and 3600 gives "60 min, 0
        /// sec", because both checks are strict. F0 rounds fractional seconds, so 90.6 gives "1
        /// min, 31 sec".
        /// </summary>
        private static string GetTimespentStr(string scoId, IDictionary<string, decimal> timespent)
        {
            string totalSeconds = string.Format("{0:F0} sec", timespent[scoId]);
            if (timespent[scoId] > 60)
            {
                decimal totalMinutes = Math.Floor(timespent[scoId]/60);
                totalSeconds = string.Format("{0} min, {1:F0} sec", totalMinutes, timespent[scoId] - (totalMinutes*60));
                if (totalMinutes > 60)
                {
                    decimal totalHours = Math.Floor(totalMinutes/60);
                    totalSeconds = string.Format("{0} hr, {1} min, {2:F0} sec", totalHours, totalMinutes - (totalHours*60),
                                                timespent[scoId] - (totalMinutes * 60));
                }
            }
            return totalSeconds;
        }

        /// <summary>
        /// Upper-cases the first character of the converted status and returns "Unknown" when the
        /// id has no entry.
        /// </summary>
        private static string GetChildCompletionStatus(IDictionary<string, ScormLessonStatus> taken, string scoId)
        {
            if (taken.ContainsKey(scoId))
            {
                var status = taken[scoId].ConvertToString();
                status = status.Substring(0, 1).ToUpper() + status.Substring(1);
                return status;
            }
            return "Unknown";
        }
        #endregion Useful methods
    }
}
