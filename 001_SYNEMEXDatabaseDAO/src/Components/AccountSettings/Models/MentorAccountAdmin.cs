/*
 * Records an admin email for an organisation, linked through OrgId to the Org navigation property.
 */
using SYNEMEX.Database.DAO.Models.Organisations;
using System;

namespace SYNEMEX.Database.DAO.Components.AccountSettings.Models
{
    public class MentorAccountAdmin
    {
        public Guid Id { get; set; }
        public Guid OrgId { get; set; }
        public string AdminEmail { get; set; }

        // Navigation Bindings
        public virtual Organisation Org { get; set; }

    }
}
