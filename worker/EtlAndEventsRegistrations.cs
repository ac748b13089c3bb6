using Microsoft.Extensions.Hosting;

namespace Synemex.Worker;

public static partial class WorkerRegistrations
{
    /// <summary>Registers the warehouse services (006) and the change-event raisers (007).</summary>
    public static void AddEtlAndEvents(HostApplicationBuilder builder)
    {
    }
}
