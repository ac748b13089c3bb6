using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Organisations.Models
{
    /// <summary>
    /// Row of the ef_OrganisationInstance table; the columns follow the migrations.
    /// </summary>
    public class OrganisationInstance
    {
        public Guid Id { get; set; }
        public Guid OrganisationId { get; set; }
        public Guid InstanceId { get; set; }
        public DateTime? CreatedOn { get; set; }
        public Guid? CreatedById { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? UpdatedById { get; set; }
    }
}
