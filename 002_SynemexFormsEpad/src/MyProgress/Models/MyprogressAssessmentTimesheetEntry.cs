/*
 * Holds one timesheet entry as read from the API, with its entry date still kept as text.
 */
namespace Synemex.Forms.Epad.MyProgress.Models;

public class MyprogressAssessmentTimesheetEntry
{
    public string Id { get; set; }
    public string MentorName { get; set; }
    public string MentorEmail { get; set; }
    public string ActivityType { get; set; }
    public string EntryDate { get; set; }
    public double Duration { get; set; }
    public bool IncludeInTotal { get; set; }
}
