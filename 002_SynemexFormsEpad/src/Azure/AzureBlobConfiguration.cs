/*
 * Holds the blob container name and an epad cache duration in minutes. A null or empty container
 * name is rejected at construction, and neither value can change afterwards.
 */
using System;

namespace Synemex.Forms.Epad.Azure;

public class AzureBlobConfiguration
{
    public AzureBlobConfiguration(string containerName, double cacheMinutes = 60)
    {
        if (string.IsNullOrEmpty(containerName))
        {
            throw new ArgumentNullException(nameof(containerName));
        }

        ContainerName = containerName;
        EpadCacheMinutes = cacheMinutes;
    }

    public string ContainerName { get; }
    public double EpadCacheMinutes { get; }
}
