using System.Net.Http.Json;
using Synemex.UserGetService.Client.Models;

namespace Synemex.UserGetService.Client;

/// <summary>
/// Client of the user service: reads users and the ids of users holding a role in organisations.
/// The HttpClient's BaseAddress is the service's address.
/// </summary>
public class UserGetMicroserviceDataClient
{
    private readonly HttpClient _httpClient;

    public UserGetMicroserviceDataClient(HttpClient httpClient)
    {
        _httpClient = httpClient;
    }

    public async Task<List<Guid>> GetUserIdsForRoleAndOrg(string tenantId, List<Guid> organisationIds, string roleId)
    {
        var response = await _httpClient.PostAsJsonAsync($"tenants/{Uri.EscapeDataString(tenantId)}/roles/{Uri.EscapeDataString(roleId)}/userids",
            organisationIds);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<List<Guid>>() ?? new List<Guid>();
    }

    public async Task<List<SimpleUser>> GetUsersAsync(string tenantId, List<Guid> userIds, bool includeArchived)
    {
        var response = await _httpClient.PostAsJsonAsync($"tenants/{Uri.EscapeDataString(tenantId)}/users/query?includeArchived={includeArchived}",
            userIds);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<List<SimpleUser>>() ?? new List<SimpleUser>();
    }
}
