using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.Organisations
{
    /// <summary>
    /// Row of the ef_OrganisationUrl table; the columns follow the migrations.
    /// </summary>
    public class OrganisationUrl
    {
        public string Url { get; set; }
        public Guid OrganisationId { get; set; }
        public Guid CreatedById { get; set; }
        public DateTime CreatedOn { get; set; }

        public virtual Organisation Organisation { get; set; }
    }
}
