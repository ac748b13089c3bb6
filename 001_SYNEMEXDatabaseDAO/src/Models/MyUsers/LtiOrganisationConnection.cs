/*
 * Holds one organisation's connection to an LTI system of a given LtiType. It stores a name, a
 * code, two key strings, a system URL and created and updated times.
 */
using System;

namespace SYNEMEX.Database.DAO.Models.MyUsers
{
    public class LtiOrganisationConnection
    {
        public System.Guid Id { get; set; }
        public System.Guid OrganisationId { get; set; }
        public LtiType ConnectionType { get; set; }
        public string ConnectionName { get; set; }
        public string ConnectionCode { get; set; }
        public string PrimaryKey { get; set; }
        public string SecondaryKey { get; set; }
        public string SystemUrl { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateUpdated { get; set; }
    }
}
