/*
 * Describes a deployed instance as one flat JSON record: identity, localised name and description,
 * status, cohort and template links, an optional date window, exclusion flags and audit fields.
 * Most properties carry both a Newtonsoft JsonProperty and a System.Text.Json JsonPropertyName
 * with the same camelCase name, so either serializer reads and writes matching keys. Cohort is the
 * one property with no JSON name of its own; it sits beside CohortId, and Newtonsoft skips it.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Synemex.UserGetService.Client.Models;
using Newtonsoft.Json;

namespace Synemex.Forms.Epad.Models
{
    public class EpadInstanceMetadata
    {
        [JsonProperty("id")]
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonProperty("fileName")]
        [JsonPropertyName("fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// Name and Description are string-to-string maps rather than single strings, and an absent
        /// key in the JSON leaves them null.
        /// </summary>
        [JsonProperty("name")]
        [JsonPropertyName("name")]
        public Dictionary<string, string> Name { get; set; }

        [JsonProperty("description")]
        [JsonPropertyName("description")]
        public Dictionary<string, string> Description { get; set; }

        [JsonProperty("status")]
        [JsonPropertyName("status")]
        public string Status { get; set; }

        [JsonProperty("cohortId")]
        [JsonPropertyName("cohortId")]
        public string CohortId { get; set; }
        /// <summary>
        /// Newtonsoft leaves Cohort out of both input and output, and the GroupDetails attribute
        /// names CohortId and SimpleGroup as its arguments.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [GroupDetails(nameof(CohortId), typeof(SimpleGroup))]
        public SimpleGroup Cohort { get; set; }

        [JsonProperty("templateId")]
        [JsonPropertyName("templateId")]
        public string TemplateId { get; set; }

        [JsonProperty("organisation")]
        [JsonPropertyName("organisation")]
        public string Organisation { get; set; }

        /// <summary>
        /// Either end of the window may be null. CreatedOn is not nullable, so a record without
        /// createdOn gets DateTime.MinValue instead.
        /// </summary>
        [JsonProperty("startDate")]
        [JsonPropertyName("startDate")]
        public DateTime? StartDate { get; set; }

        [JsonProperty("endDate")]
        [JsonPropertyName("endDate")]
        public DateTime? EndDate { get; set; }

        [JsonProperty("excludeTimesheets")]
        [JsonPropertyName("excludeTimesheets")]
        public bool ExcludeTimesheets { get; set; }

        [JsonProperty("excludeMessages")]
        [JsonPropertyName("excludeMessages")]
        public bool ExcludeMessages { get; set; }

        [JsonProperty("excludeResponseComments")]
        public bool ExcludeResponseComments { get; set; }

        [JsonProperty("defaultSectionPath")]
        [JsonPropertyName("defaultSectionPath")]
        public string DefaultSectionPath { get; set; }

        [JsonProperty("createdOn")]
        [JsonPropertyName("createdOn")]
        public DateTime CreatedOn { get; set; }

        [JsonProperty("editedOn")]
        [JsonPropertyName("editedOn")]
        public DateTime? EditedOn { get; set; }

        [JsonProperty("createdBy")]
        [JsonPropertyName("createdBy")]
        public string CreatedBy { get; set; }

        [JsonProperty("editedBy")]
        [JsonPropertyName("editedBy")]
        public string EditedBy { get; set; }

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
}
