namespace Synemex.Events.Core.Timesheets;

/// <summary>
/// A timesheet entry was submitted or deleted. The entry travels as JSON, compressed when it is
/// large.
/// </summary>
public class TimeSheetSubmittedEvent : EventBase
{
    public bool IsForMyProgressImport { get; set; }

    public bool Deleted { get; set; }

    public string TimeSheetJson { get; set; }

    public bool IsTimeSheetJsonCompressed { get; set; }

    public void SetTimeSheetJsonHandlingCompression(string json)
    {
        (TimeSheetJson, IsTimeSheetJsonCompressed) = CompressedJson.Pack(json);
    }
}
