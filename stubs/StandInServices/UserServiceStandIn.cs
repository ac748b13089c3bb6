// Stand-in for the user (administration) service: users, roles, organisations and user statuses
// kept in memory per tenant. Roles, organisations and statuses are added with POST /roles,
// /organisations and /userstatuses; users with POST /tenants/{tenantId}/users. A user holds a role
// in an organisation through its RoleId and OrganisationId.
using System.Collections.Concurrent;
using System.Text.Json.Nodes;

namespace StandInServices
{
    public static partial class StandIns
    {
        private static readonly ConcurrentDictionary<(string Tenant, Guid Id), JsonObject> Users = new();
        private static readonly ConcurrentDictionary<Guid, JsonObject> Roles = new();
        private static readonly ConcurrentDictionary<Guid, JsonObject> Organisations = new();
        private static readonly ConcurrentDictionary<Guid, JsonObject> UserStatuses = new();

        static partial void MapUserService(WebApplication app)
        {
            app.MapPost("/roles", (JsonObject role) => Add(Roles, role, "roleId"));
            app.MapGet("/roles", () => Results.Json(Roles.Values));
            app.MapPost("/organisations", (JsonObject organisation) => Add(Organisations, organisation, "organisationId"));
            app.MapGet("/organisations/{id:guid}", (Guid id) => Organisations.TryGetValue(id, out var o) ? Results.Json(o) : Results.NotFound());
            app.MapPost("/userstatuses", (JsonObject status) => Add(UserStatuses, status, "userStatusId"));
            app.MapGet("/userstatuses/{id:guid}", (Guid id) => UserStatuses.TryGetValue(id, out var s) ? Results.Json(s) : Results.NotFound());

            app.MapPost("/tenants/{tenantId}/users", (string tenantId, JsonObject user) =>
            {
                var id = Guid.TryParse((string)user["userId"], out var given) && given != Guid.Empty ? given : Guid.NewGuid();
                user["userId"] = id.ToString();
                Users[(tenantId, id)] = user;
                return Results.Json(user);
            });

            app.MapGet("/tenants/{tenantId}/users/by-email", (string tenantId, string email) =>
            {
                var user = Users.Where(u => u.Key.Tenant == tenantId)
                    .Select(u => u.Value)
                    .FirstOrDefault(u => string.Equals((string)u["email"], email, StringComparison.OrdinalIgnoreCase));
                return user == null ? Results.NotFound() : Results.Json(user);
            });

            app.MapPost("/tenants/{tenantId}/users/query", (string tenantId, bool includeArchived, List<Guid> userIds) =>
                Results.Json(userIds
                    .Select(id => Users.GetValueOrDefault((tenantId, id)))
                    .Where(u => u != null && (includeArchived || !((bool?)u["archived"] ?? false)))
                    .Select(u => new { id = (string)u["userId"], name = Text(u["name"]), email = (string)u["email"] })));

            app.MapPost("/tenants/{tenantId}/roles/{roleId:guid}/userids", (string tenantId, Guid roleId, List<Guid> organisationIds) =>
                Results.Json(Users.Where(u => u.Key.Tenant == tenantId)
                    .Where(u => Guid.TryParse((string)u.Value["roleId"], out var r) && r == roleId)
                    .Where(u => Guid.TryParse((string)u.Value["organisationId"], out var o) && organisationIds.Contains(o))
                    .Select(u => u.Key.Id)));
        }

        private static IResult Add(ConcurrentDictionary<Guid, JsonObject> store, JsonObject value, string idName)
        {
            var id = Guid.TryParse((string)value[idName], out var given) && given != Guid.Empty ? given : Guid.NewGuid();
            value[idName] = id.ToString();
            store[id] = value;
            return Results.Json(value);
        }

        // A translated name (language key to text) read as its first text.
        private static string Text(JsonNode name) =>
            name is JsonObject texts ? texts.Select(t => (string)t.Value).FirstOrDefault() : (string)name;
    }
}
