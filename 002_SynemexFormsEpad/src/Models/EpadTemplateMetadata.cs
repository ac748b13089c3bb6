/*
 * Describes a template as one flat JSON record: id, file name, localised name and description,
 * organisation, short code, audit fields, partition key, deletion flag and tenant. Every property
 * carries matching Newtonsoft and System.Text.Json names, so both serializers use the same
 * camelCase keys.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace Synemex.Forms.Epad.Models
{
    public class EpadTemplateMetadata
    {
        [JsonProperty("id")]
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonProperty("fileName")]
        [JsonPropertyName("fileName")]
        public string FileName { get; set; }

        [JsonProperty("name")]
        [JsonPropertyName("name")]
        public Dictionary<string, string> Name { get; set; }

        [JsonProperty("organisation")]
        [JsonPropertyName("organisation")]
        public string Organisation { get; set; }

        [JsonProperty("description")]
        [JsonPropertyName("description")]
        public Dictionary<string, string> Description { get; set; }

        /// <summary>
        /// CreatedOn is not nullable, so a record missing createdOn deserializes to
        /// DateTime.MinValue, while a missing editedOn stays null.
        /// </summary>
        [JsonProperty("createdOn")]
        [JsonPropertyName("createdOn")]
        public DateTime CreatedOn { get; set; }

        [JsonProperty("editedOn")]
        [JsonPropertyName("editedOn")]
        public DateTime? EditedOn { get; set; }

        [JsonProperty("shortCode")]
        [JsonPropertyName("shortCode")]
        public string ShortCode { get; set; }

        [JsonProperty("createdBy")]
        [JsonPropertyName("createdBy")]
        public string CreatedBy { get; set; }

        [JsonProperty("editedBy")]
        [JsonPropertyName("editedBy")]
        public string EditedBy { get; set; }

        [JsonProperty("pk")]
        [JsonPropertyName("pk")]
        public string PartitionKey { get; set; }

        /// <summary>
        /// IsDeleted is false when the key is absent.
        /// </summary>
        [JsonProperty("isDeleted")]
        [JsonPropertyName("isDeleted")]
        public bool IsDeleted { get; set; }

        [JsonProperty("tenantId")]
        [JsonPropertyName("tenantId")]
        public string TenantId { get; set; }
    }
}
