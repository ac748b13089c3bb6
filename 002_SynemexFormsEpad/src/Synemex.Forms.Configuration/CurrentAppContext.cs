namespace Synemex.Forms.Configuration;

/// <summary>
/// Where this application's data lives (Cosmos database and container) and the address it was
/// called from, stamped on the events it raises.
/// </summary>
public class CurrentAppContext
{
    public string DatabaseName { get; set; }
    public string ContainerName { get; set; }
    public string Referer { get; set; }
}
