/*
 * Models a user within an instance, with role, cohort, previous cohorts, groups and status, and a
 * group that can list its tutors as users. Only the System.Text.Json attribute namespace is
 * imported, so the converters here apply to that serializer and not to Newtonsoft.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Synemex.UserGetService.Client.Models;

namespace Synemex.Forms.Epad.Models
{
    public class EpadUser
    {
        /// <summary>
        /// LowercaseStringConverter is applied to Id, CohortId and MyShowcaseUserId on users and to
        /// Id on groups. All other strings use default handling.
        /// </summary>
        [JsonConverter(typeof(LowercaseStringConverter))]
        public string Id { get; set; }
        public string Name { get; set; }
        public string StudentNum { get; set; }
        public string EmailAddress { get; set; }
        public string Role { get; set; }
        [JsonConverter(typeof(LowercaseStringConverter))]
        public string CohortId { get; set; }

        public List<string> PreviousCohorts { get; set; }

        [JsonConverter(typeof(LowercaseStringConverter))]
        public string MyShowcaseUserId { get; set; }

        public List<SimpleGroup> Groups { get; set; }

        public string OrgId { get; set; }

        public DateTime? LastActivityDate { get; set; }

        public SimpleUserStatus UserStatus { get; set; }
        public string Relationship { get; set; }
    }

    public class Group
    {
        [JsonConverter(typeof(LowercaseStringConverter))]
        public string Id { get; set; }
        public string Name { get; set; }
        public string GroupType { get; set; }
        public string Type { get; set; }
        public string Field { get; set; }
        public List<EpadUser> Tutors { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
