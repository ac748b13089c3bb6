using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.MyUsers
{
    /// <summary>
    /// Row of the ef_OrganisationApplications table; the columns follow the migrations.
    /// </summary>
    public class OrganisationApplications
    {
        public Guid ApplicationId { get; set; }
        public Guid OrganisationId { get; set; }
        public string OrganisationConfiguration { get; set; }
        public Guid Id { get; set; }
    }
}
