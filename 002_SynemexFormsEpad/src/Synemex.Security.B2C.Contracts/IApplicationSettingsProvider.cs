namespace Synemex.Security.B2C.Contracts;

/// <summary>
/// Finds a tenant's database connection strings from the address it is reached at (reply URL or
/// referer) or its short code.
/// </summary>
public interface IApplicationSettingsProvider
{
    Task<string> GetConnectionStringFromReplyUrlOrShortCodeAsync(string replyUrl, string shortCode);

    Task<string> GetMPConnectionStringFromReplyUrlOrShortCodeAsync(string replyUrl, string shortCode);
}
