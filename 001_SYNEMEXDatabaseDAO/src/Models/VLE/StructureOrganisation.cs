using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.VLE
{
    /// <summary>
    /// Row of the ef_StructureOrganisation table; the columns follow the migrations.
    /// </summary>
    public class StructureOrganisation
    {
        public Guid StructureId { get; set; }
        public Guid OrganisationId { get; set; }
        public DateTime? LinkAdded { get; set; }
        public Guid? AddedBy { get; set; }
        public DateTime? LinkUpdated { get; set; }
        public Guid? UpdatedBy { get; set; }
        public Guid Id { get; set; }
    }
}
