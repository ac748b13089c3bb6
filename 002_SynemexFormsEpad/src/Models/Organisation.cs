/*
 * Describes an organisation with its display details and a list of name and value terminology
 * pairs.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Synemex.Forms.Epad.Models
{
    public class Organisation
    {
        /// <summary>
        /// System.Text.Json routes this id through LowercaseStringConverter instead of its default
        /// string handling.
        /// </summary>
        [JsonConverter(typeof(LowercaseStringConverter))]
        public string OrganisationId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Logo { get; set; }
        public List<Terminology> Terminology { get; set; }
    }
}
