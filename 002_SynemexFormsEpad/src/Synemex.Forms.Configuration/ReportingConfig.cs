namespace Synemex.Forms.Configuration;

/// <summary>
/// The reporting database read for proficiencies and dashboards.
/// </summary>
public class ReportingConfig
{
    public string ConnectionString { get; set; }
}
