/*
 * Ties a local user Id to an optional user Id in an external system, with a flag marking whether
 * the link is active.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.Integrations.Models
{
    public class IntegrationUserSystem
    {
        public Guid Id { get; set; }
        public Integration.SystemType System { get; set; }
        public Guid UserId { get; set; }
        public Guid? SystemUserId { get; set; }
        public bool Active { get; set; }
    }
}
