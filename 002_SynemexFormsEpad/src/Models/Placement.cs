/*
 * Describes a placement with its provider, contact numbers, date range, hours, assessors, and
 * recorded and unverified hour totals. It also carries framework mappings and extra labelled
 * content. AdditionalContent holds one label and content pair.
 */
using Synemex.Forms.Domain.Models;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Synemex.Forms.Epad.Models
{
    public class Placement 
    {
        /// <summary>
        /// Serialised through LowercaseStringConverter, as are MpPlacementId and MpLocationId
        /// below.
        /// </summary>
        [JsonConverter(typeof(LowercaseStringConverter))]
        public string PlacementId { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public string Provider { get; set; }
        public string PlacementArea { get; set; }
        public string Experience { get; set; }
        public string Tel { get; set; }
        public string Contact { get; set; }
        public string FireTel { get; set; }
        public string ResusTel { get; set; }
        /// <summary>
        /// Start and End are non-nullable, so a placement with no date given holds
        /// DateTime.MinValue instead of null.
        /// </summary>
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        /// <summary>
        /// Kept as a string here, whereas SimplePlacement.Hours is a nullable double.
        /// </summary>
        public string Hours { get; set; }
        public Contact NominatedContact { get; set; }
        public string InfoPack { get; set; }
        [JsonConverter(typeof(LowercaseStringConverter))]
        public string MpPlacementId { get; set; }
        [JsonConverter(typeof(LowercaseStringConverter))]
        public string MpLocationId { get; set; }
        /// <summary>
        /// Starts as an empty list, so assessors can be added without a null check unless something
        /// assigns null.
        /// </summary>
        public List<EpadUser> Assessors { get; set; } = new List<EpadUser>();
        public double RecordedHours { get; set; }
        public double UnverifiedHours { get; set; }

        public string PlacementUrl { get; set; }
        public bool IsCurrent { get; set; }
        public string Reference { get; set; }
        public string PartId { get; set; }
        public List<FrameworkMappings> FrameworkMappings { get; set; }

        /// <summary>
        /// Independent of FrameworkMappings: setting either leaves the other unchanged. The same
        /// holds for AdditionalContentString and AdditionalContent.
        /// </summary>
        public string FrameworkMappingsString { get; set; }
        public List<AdditionalContent> AdditionalContent { get; set; }
        public string AdditionalContentString { get; set; }
        
    }

    public class AdditionalContent
    {
        public string Content { get; set; }
        public string Label { get; set; }

    }

}
