/*
 * Gives a compact view of an instance: its id, localised name and storage fields, plus separate
 * flat lists of parts, sections, tabs and items. Each entry holds only an id and a name map with
 * no parent id, so the lists do not record which section belongs to which part. Every property has
 * the same name under Newtonsoft and System.Text.Json.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace Synemex.Forms.Epad.Models
{
    public class EpadInstanceSummary
    {
        [JsonProperty("id")]
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        [JsonPropertyName("name")]
        public Dictionary<string, string> Name { get; set; }

        /// <summary>
        /// None of the four lists is initialised here, so each is null when its key is absent from
        /// the JSON.
        /// </summary>
        [JsonProperty("parts")]
        [JsonPropertyName("parts")]
        public List<InstancePartSummary> Parts { get; set; }

        [JsonProperty("sections")]
        [JsonPropertyName("sections")]
        public List<InstanceSectionSummary> Sections { get; set; }

        [JsonProperty("tabs")]
        [JsonPropertyName("tabs")]
        public List<InstanceTabSummary> Tabs { get; set; }

        [JsonProperty("items")]
        [JsonPropertyName("items")]
        public List<InstanceItemSummary> Items { get; set; }

        [JsonProperty("pk")]
        [JsonPropertyName("pk")]
        public string PartitionKey { get; set; }

        [JsonProperty("isDeleted")]
        [JsonPropertyName("isDeleted")]
        public bool IsDeleted { get; set; }

        [JsonProperty("tenantId")]
        [JsonPropertyName("tenantId")]
        public string TenantId { get; set; }
    }

    /// <summary>
    /// The four entry types share the same id-and-name shape but are separate classes, so each list
    /// is typed to its own level.
    /// </summary>
    public class InstancePartSummary
    {
        [JsonProperty("id")]
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        [JsonPropertyName("name")]
        public Dictionary<string, string> Name { get; set; }
    }

    public class InstanceSectionSummary
    {
        [JsonProperty("id")]
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        [JsonPropertyName("name")]
        public Dictionary<string, string> Name { get; set; }
    }

    public class InstanceTabSummary
    {
        [JsonProperty("id")]
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        [JsonPropertyName("name")]
        public Dictionary<string, string> Name { get; set; }
    }

    public class InstanceItemSummary
    {
        [JsonProperty("id")]
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        [JsonPropertyName("name")]
        public Dictionary<string, string> Name { get; set; }
    }
}
