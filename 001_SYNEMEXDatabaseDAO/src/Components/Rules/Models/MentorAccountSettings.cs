/*
 * Holds a MentorAccountSetting value for the organisation named by OrgId, with Org as the
 * navigation to it.
 */
using System;
using SYNEMEX.Database.DAO.Models.Organisations;

namespace SYNEMEX.Database.DAO.Components.Rules.Models
{
    public class MentorAccountSettings
    {
        public Guid Id { get; set; }

        public MentorAccountSetting CreateRule { get; set; }

        public Guid OrgId { get; set; }

        public virtual Organisation Org { get; set; }
    }
}
