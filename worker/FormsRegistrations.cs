using Microsoft.Extensions.Hosting;

namespace Synemex.Worker;

public static partial class WorkerRegistrations
{
    /// <summary>Registers the ePAD forms services (002) and the forms domain (008).</summary>
    public static void AddForms(HostApplicationBuilder builder)
    {
    }
}
