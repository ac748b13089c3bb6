/*
 * Fetches or sends string content at a system URL plus API path; content defaults to empty and
 * results may be null.
 */
namespace Synemex.Forms.Epad.Contracts;

public interface IDataClient
{
    Task<string?> FetchAsync(string systemUrl, string apiUrl, string? authToken, string? content = "");

    Task<string?> SendAsync(string systemUrl, string apiUrl, string? authToken, string? content = "");
}
