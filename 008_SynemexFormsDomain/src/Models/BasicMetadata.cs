/*
 * Minimal metadata: an id that System.Text.Json writes as lowercase "id", plus a submitter id.
 */
using System.Text.Json.Serialization;

namespace Synemex.Forms.Domain.Models
{
    public class BasicMetadata
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        public string SubmitterId { get; set; }
    }
}
