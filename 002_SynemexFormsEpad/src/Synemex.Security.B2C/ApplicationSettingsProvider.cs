/*
 * Looks up a tenant's connection strings in the Tenants configuration section, which is loaded
 * once in the constructor. Find tries the short code first, ignoring case, and then falls back to
 * matching the reply URL's authority; with no match, both getters return null.
 */
using Microsoft.Extensions.Configuration;
using Synemex.Security.B2C.Contracts;

namespace Synemex.Security.B2C;

/// <summary>
/// Reads the tenants from settings ("Tenants": a list of ShortCode, ReplyUrl, ConnectionString and
/// MPConnectionString). A tenant matches by short code, or by the host of the reply URL.
/// </summary>
public class ApplicationSettingsProvider : IApplicationSettingsProvider
{
    private readonly List<TenantSettings> _tenants;

    public ApplicationSettingsProvider(IConfiguration configuration)
    {
        // A missing section gives an empty list, so lookups return null rather than throwing.
        _tenants = configuration.GetSection("Tenants").Get<List<TenantSettings>>() ?? new List<TenantSettings>();
    }

    public Task<string> GetConnectionStringFromReplyUrlOrShortCodeAsync(string replyUrl, string shortCode)
    {
        return Task.FromResult(Find(replyUrl, shortCode)?.ConnectionString);
    }

    public Task<string> GetMPConnectionStringFromReplyUrlOrShortCodeAsync(string replyUrl, string shortCode)
    {
        return Task.FromResult(Find(replyUrl, shortCode)?.MPConnectionString);
    }

    private TenantSettings Find(string replyUrl, string shortCode)
    {
        if (!string.IsNullOrEmpty(shortCode))
        {
            var byCode = _tenants.FirstOrDefault(t => string.Equals(t.ShortCode, shortCode, StringComparison.OrdinalIgnoreCase));
            if (byCode != null)
            {
                return byCode;
            }
        }

        var host = HostOf(replyUrl);
        // Authority keeps any non-default port, so a reply URL on another port of the same host
        // does not match. The first matching tenant in settings order wins, and a relative or
        // empty URL gives null.
        return host == null ? null : _tenants.FirstOrDefault(t => string.Equals(HostOf(t.ReplyUrl), host, StringComparison.OrdinalIgnoreCase));
    }

    private static string HostOf(string url) =>
        !string.IsNullOrEmpty(url) && Uri.TryCreate(url, UriKind.Absolute, out var uri) ? uri.Authority : null;

    public class TenantSettings
    {
        public string ShortCode { get; set; }
        public string ReplyUrl { get; set; }
        public string ConnectionString { get; set; }
        public string MPConnectionString { get; set; }
    }
}
