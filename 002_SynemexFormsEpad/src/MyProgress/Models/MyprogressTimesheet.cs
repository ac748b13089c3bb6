/*
 * Holds one placement's timesheet as read from the API: its hours, placement and location ids,
 * optional start and end dates, and the entries that make up its hours.
 */
using System;
using System.Collections.Generic;

namespace Synemex.Forms.Epad.MyProgress.Models;

public class MyprogressTimesheet
{
    public string PlacementId { get; set; }
    public double PlacementHours { get; set; }
    public double TotalHours { get; set; }
    public string UserId { get; set; }
    public string PlacementProvider { get; set; }
    public string PlacementArea { get; set; }
    public string MpPlacementId { get; set; }
    public string MpLocationId { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public List<MyprogressAssessmentTimesheetEntry> Entries { get; set; }
}
