/*
 * Carries one stored response to a form item with its id, partition key and item type. The id and
 * pk names are set for both Newtonsoft.Json and System.Text.Json, so either serializer writes the
 * same lowercase keys.
 */
using System;
using System.Text.Json.Serialization;
using System.Text.Json;
using Newtonsoft.Json;

namespace Synemex.Forms.Domain.Models
{
    public class BaseItemResponseModel
    {
        [JsonProperty("id")]
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonProperty("pk")]
        [JsonPropertyName("pk")]
        public object PartitionKey { get; set; }

        public Guid ResponseId { get; set; }
        public object Response { get; set; }
        public DateTime DateCreated { get; set; }
        public string Reference { get; set; }
        public string ItemType { get; set; }
    }
}
