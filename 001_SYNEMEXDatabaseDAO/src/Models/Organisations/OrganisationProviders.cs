using System;

namespace SYNEMEX.Database.DAO.Models.Organisations
{
    /// <summary>
    /// A named provider of an organisation (ef_OrganisationProviders).
    /// </summary>
    public class OrganisationProviders
    {
        public Guid Id { get; set; }
        public Guid OrganisationId { get; set; }
        public string Name { get; set; }
    }
}
