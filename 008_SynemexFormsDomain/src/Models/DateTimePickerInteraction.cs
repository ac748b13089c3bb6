/*
 * Date and time input item and its answer. The item holds format, validation and meeting settings,
 * and the answer stores day, month, year and time as separate nullable parts that ToDateTime joins
 * into one DateTime.
 */
using System;

namespace Synemex.Forms.Domain.Models
{
    public class DateTimePickerInteraction : MarkInteractionItem
    {
        public string CorrectValue { get; set; }
        public DateFormats DateFormat { get; set; }
        public ResponseValidations ValidateResponse { get; set; }
        public bool ShowAdvanced { get; set; }
        public DateTimeResponse Response { get; set; }
        public bool IsMeeting { get; set; }
        public string MeetingTitle { get; set; }
    }

    public class DateTimeResponse : BaseResponseModel
    {
        public SimpleDate Response { get; set; }
    }

    public class SimpleDate
    {
        public TimeSpan? TimeResponse { get; set; }
        public int? DayResponse { get; set; }
        public int? MonthResponse { get; set; }
        public int? YearResponse { get; set; }

        public DateTime ToDateTime()
        {
            // All three date parts must be set; if any one is null, the current UTC time is
            // returned instead of throwing.
            if (YearResponse == null || MonthResponse == null || DayResponse == null)
            {
                return DateTime.UtcNow;
            }

            if (TimeResponse != null)
            {
                // Only the Hours, Minutes and Seconds components are read, so a TimeSpan of
                // 1.02:30:00 gives 02:30:00 on the given day and milliseconds are dropped. An
                // impossible day, such as 31 in month 4, makes the constructor throw.
                return new DateTime((int)YearResponse, (int)MonthResponse, (int)DayResponse, ((TimeSpan)TimeResponse).Hours, ((TimeSpan)TimeResponse).Minutes, ((TimeSpan)TimeResponse).Seconds);
            }
            return  new DateTime((int)YearResponse, (int)MonthResponse, (int)DayResponse);
        }
    }
}
