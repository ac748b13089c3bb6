// Stand-in for the authoring resource service (file resources of form templates): keeps each
// resource's metadata and content in memory. POST /resources takes JSON metadata or a multipart
// upload (file, name, contentType); GET /resources/{id} gives the metadata, whose fileUri serves
// the content.
using System.Collections.Concurrent;

namespace StandInServices
{
    public static partial class StandIns
    {
        private sealed record Resource(string Id, string Name, string ContentType, string FileUri);

        private static readonly ConcurrentDictionary<string, (Resource Metadata, byte[] Content)> Resources = new();

        static partial void MapResourceService(WebApplication app)
        {
            app.MapPost("/resources", async (HttpRequest request) =>
            {
                var id = Guid.NewGuid().ToString();
                var fileUri = $"{request.Scheme}://{request.Host}/resources/{id}/content";
                Resource metadata;
                byte[] content = null;
                if (request.HasFormContentType)
                {
                    var form = await request.ReadFormAsync();
                    var file = form.Files["file"];
                    if (file == null)
                    {
                        return Results.BadRequest("No file");
                    }

                    using var buffer = new MemoryStream();
                    await file.CopyToAsync(buffer);
                    content = buffer.ToArray();
                    metadata = new Resource(id, form["name"].ToString(), form["contentType"].ToString(), fileUri);
                }
                else
                {
                    // The metadata may come as JSON under any content type.
                    using var reader = new StreamReader(request.Body);
                    var posted = System.Text.Json.JsonSerializer.Deserialize<Resource>(await reader.ReadToEndAsync(),
                        new System.Text.Json.JsonSerializerOptions { PropertyNameCaseInsensitive = true });
                    metadata = new Resource(id, posted?.Name, posted?.ContentType, posted?.FileUri);
                }

                Resources[id] = (metadata, content);
                return Results.Json(metadata, new System.Text.Json.JsonSerializerOptions());
            });

            app.MapGet("/resources/{id}", (string id) =>
                Resources.TryGetValue(id, out var resource) ? Results.Json(resource.Metadata) : Results.NotFound());

            app.MapGet("/resources/{id}/content", (string id) =>
                Resources.TryGetValue(id, out var resource) && resource.Content != null
                    ? Results.File(resource.Content, string.IsNullOrEmpty(resource.Metadata.ContentType) ? "application/octet-stream" : resource.Metadata.ContentType)
                    : Results.NotFound());
        }
    }
}
