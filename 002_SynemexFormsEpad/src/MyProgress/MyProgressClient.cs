/*
 * Sends HTTP calls to a system's API by joining the URL-decoded system URL with an API path. Empty
 * content makes the call a GET; otherwise it is a POST with a JSON UTF-8 body. Each request
 * carries a bearer token and a freshly generated DeviceId header. Both methods log the elapsed
 * time. FetchAsync returns null on a failed status, while SendAsync logs the error body and throws
 * it.
 */
using System.Diagnostics;
using System.Net.Http.Headers;
using System.Text;
using System.Web;
using Synemex.Forms.Epad.Contracts;
namespace Synemex.Forms.Epad.MyProgress;
using Microsoft.Extensions.Logging;

public class MyProgressClient : IDataClient
{
    private readonly HttpClient _httpClient;
    private readonly ILogger _logger;
    
    public MyProgressClient(HttpClient httpClient, ILogger<MyProgressClient> logger)
    {
        _httpClient = httpClient;
        _logger = logger;
    }

    public async Task<string> FetchAsync(string systemUrl, string apiUrl, string authToken, string? content = "")
    {
        // The HttpClient is shared state, so headers are set on each request message; concurrent
        // calls on one instance keep their own headers.
        var sw = new Stopwatch();
        sw.Start();
        var url = HttpUtility.UrlDecode(systemUrl) + "/" + apiUrl;
        using var request = new HttpRequestMessage(string.IsNullOrEmpty(content) ? HttpMethod.Get : HttpMethod.Post, url);
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", authToken);
        // A new random DeviceId is generated for every request.
        request.Headers.Add("DeviceId", Guid.NewGuid().ToString());
        if (!string.IsNullOrEmpty(content))
            request.Content = new StringContent(content, Encoding.UTF8, "application/json");
        var response = await _httpClient.SendAsync(request);
        sw.Stop();
        _logger.LogTrace("Made an API call to {@Url} for system {@SystemUrl} in {Elapsed:000} ms.", url, systemUrl, sw.ElapsedMilliseconds);
        
        // On a non-success status the body is not read, and null is returned.
        return response.IsSuccessStatusCode
            ? await response.Content.ReadAsStringAsync() : null;
    }
    
    /// <summary>
    /// Builds the request exactly as FetchAsync does, but logs the timing at Information level and
    /// turns a failed status into an exception.
    /// </summary>
    public async Task<string> SendAsync(string systemUrl, string apiUrl, string authToken, string? content = "")
    {
        var sw = new Stopwatch();
        sw.Start();
        var url = HttpUtility.UrlDecode(systemUrl) + "/" + apiUrl;
        using var request = new HttpRequestMessage(string.IsNullOrEmpty(content) ? HttpMethod.Get : HttpMethod.Post, url);
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", authToken);
        request.Headers.Add("DeviceId", Guid.NewGuid().ToString());
        if (!string.IsNullOrEmpty(content))
            request.Content = new StringContent(content, Encoding.UTF8, "application/json");
        var response = await _httpClient.SendAsync(request);
        sw.Stop();
        _logger.LogInformation("Made an API call to {@Url} for system {@SystemUrl} in {Elapsed:000} ms.", 
            url, systemUrl, sw.ElapsedMilliseconds);
        // The body is read before the status check, so a failure's response text ends up in both
        // the error log and the exception message.
        var data = await response.Content.ReadAsStringAsync();
        if (!response.IsSuccessStatusCode)
        {
            _logger.LogError("API call to {@Url} for system {@SystemUrl} was not successful. Error {Error}" , 
                url, systemUrl, data);
            throw new Exception(data);
        }
        
        return data;
    }
}
