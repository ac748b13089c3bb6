namespace Synemex.Forms.Domain.Services
{
    /// <summary>
    /// A file resource as the resource service describes it: its id, name, content type and the
    /// address its content is downloaded from.
    /// </summary>
    public class ResourceResponse
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string ContentType { get; set; }
        public string FileUri { get; set; }
    }
}
