/*
 * Holds the assessments API base path and a cache duration that defaults to 60 minutes.
 */
namespace Synemex.Forms.Epad.MyProgress;

public class MyProgressConfig
{
    public string? AssessmentsApiUrl { get; set; }
    public int CacheMinutes { get; set; } = 60;
}
