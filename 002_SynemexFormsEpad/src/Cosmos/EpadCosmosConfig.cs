/*
 * Names the Cosmos database and container that CosmosDbEpadRepository opens when it is
 * constructed.
 */
namespace Synemex.Forms.Epad.Cosmos;

public class EpadCosmosConfig
{
    public string ContainerName { get; set; }
    public string DatabaseName { get; set; }
}
