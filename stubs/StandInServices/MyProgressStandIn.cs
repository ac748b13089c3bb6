// Stand-in for the MyProgress API (the assessments endpoints the forms services post to): keeps
// every body it is sent, per user, and answers "true" as the API does on success.
using System.Collections.Concurrent;

namespace StandInServices
{
    public static partial class StandIns
    {
        private static readonly ConcurrentDictionary<string, ConcurrentQueue<string>> MyProgressReceived = new();

        static partial void MapMyProgress(WebApplication app)
        {
            var api = app.MapGroup("/myprogress/api/assessments");

            api.MapPost("/{userId}/submitResponse", (string userId, HttpRequest request) => Receive(userId, "submitResponse", request));
            api.MapPost("/emailForLater/remind", (HttpRequest request) => Receive("emailForLater", "remind", request));
            api.MapPost("/{userId}/assessorcreate/{assessorId}", (string userId, string assessorId, HttpRequest request) =>
                Receive(userId, "assessorcreate/" + assessorId, request));
            api.MapPost("/{userId}/assessor/{assessorId}", (string userId, string assessorId, HttpRequest request) =>
                Receive(userId, "assessor/" + assessorId, request));
        }

        private static async Task<IResult> Receive(string userId, string endpoint, HttpRequest request)
        {
            using var reader = new StreamReader(request.Body);
            var body = await reader.ReadToEndAsync();
            if (string.IsNullOrWhiteSpace(body))
            {
                return Results.BadRequest("No content");
            }

            MyProgressReceived.GetOrAdd(userId, _ => new ConcurrentQueue<string>())
                .Enqueue(System.Text.Json.JsonSerializer.Serialize(new { endpoint, body }));
            return Results.Text("true");
        }
    }
}
