/*
 * Calls the administration service over HTTP with JSON bodies, covering tenant-scoped user lookup
 * and creation and the lookups of user statuses, roles and organisations. Single-item reads go
 * through GetOrNullAsync, which turns a 404 into null and any other failure status into an
 * HttpRequestException. Relative paths resolve against the HttpClient's BaseAddress.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using Administration.Data.Contracts;
using Administration.Data.Models.Structure;

namespace Administration.Data;

/// <summary>
/// Client of the administration (user) service for users, user statuses, roles and organisations.
/// The HttpClient's BaseAddress is the service's address.
/// </summary>
public class AdministrationDataClient : IUserDataService, IUserStatusDataService, IRoleDataService, IOrganisationDataService
{
    private readonly HttpClient _httpClient;

    public AdministrationDataClient(HttpClient httpClient)
    {
        _httpClient = httpClient;
    }

    /// <summary>
    /// Both the tenant and the email are URI-escaped, so characters such as '+' reach the service
    /// intact; a null email is sent as an empty value.
    /// </summary>
    public Task<User?> GetSimpleUserByEmail(string tenantId, string email) =>
        GetOrNullAsync<User>($"tenants/{Uri.EscapeDataString(tenantId)}/users/by-email?email={Uri.EscapeDataString(email ?? "")}");

    public async Task<User> CreateUserNoHierarchy(User user, string authToken, string tenantId, bool sendInvite, bool isIntegration, Guid createdForUserId)
    {
        using var request = new HttpRequestMessage(HttpMethod.Post,
            $"tenants/{Uri.EscapeDataString(tenantId)}/users?sendInvite={sendInvite}&isIntegration={isIntegration}&createdForUserId={createdForUserId}")
        {
            Content = JsonContent.Create(user)
        };
        // The bearer header is set on this request only, so other calls through the shared
        // HttpClient do not carry it.
        if (!string.IsNullOrEmpty(authToken))
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", authToken);
        }

        var response = await _httpClient.SendAsync(request);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<User>();
    }

    public Task<UserStatus> GetUserStatus(Guid userStatusId) => GetOrNullAsync<UserStatus>($"userstatuses/{userStatusId}");

    /// <summary>
    /// Unlike the single-item reads, a 404 here throws; a JSON null body gives an empty list
    /// instead.
    /// </summary>
    public async Task<IEnumerable<Role>> GetAllRolesNonHierarchy() =>
        await _httpClient.GetFromJsonAsync<List<Role>>("roles") ?? new List<Role>();

    public Task<Organisation?> GetOrganisationByIdAsyncNonHierarchy(Guid organisationId) =>
        GetOrNullAsync<Organisation>($"organisations/{organisationId}");

    private async Task<T> GetOrNullAsync<T>(string url) where T : class
    {
        var response = await _httpClient.GetAsync(url);
        if (response.StatusCode == HttpStatusCode.NotFound)
        {
            return null;
        }

        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<T>();
    }
}
