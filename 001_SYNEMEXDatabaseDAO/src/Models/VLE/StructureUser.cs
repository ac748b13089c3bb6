/*
 * Entity row linking a user to a structure, with enrolment and access audit columns, the
 * organisation, and an optional access-code link.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.VLE
{
    /// <summary>
    /// Row of the ef_StructureUser table; the columns follow the migrations.
    /// </summary>
    public class StructureUser
    {
        public Guid StructureId { get; set; }
        public Guid UserId { get; set; }
        public DateTime? EnrolledOn { get; set; }
        public Guid? EnrolledBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public Guid? LastUpdatedBy { get; set; }
        public DateTime? LastAccessDate { get; set; }
        public Guid? LastAccessBy { get; set; }
        /// <summary>
        /// Id is part of the composite key with StructureId and UserId, so the key alone does not
        /// stop one user being linked to one structure twice.
        /// </summary>
        public Guid Id { get; set; }
        public Guid? OrganisationId { get; set; }
        public Guid? AccessCodeUserId { get; set; }
    }
}
