/*
 * Entity class for an assessor role in an organisation, held by a user principal string, with
 * activation and deactivation stamps and an ordinal.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.Organisations
{
    /// <summary>
    /// Row of the ef_GroupAssessorRoles table; the columns follow the migrations.
    /// </summary>
    public class GroupAssessorRoles
    {
        public Guid Id { get; set; }
        public Guid OrganisationId { get; set; }
        /// <summary>
        /// GroupAssessorRolesMap caps this at 201 characters; it is not marked required.
        /// </summary>
        public string UserPrincipal { get; set; }
        public Guid? ActivatedByUserId { get; set; }
        public DateTime? ActivatedDate { get; set; }
        public Guid? DeactivatedByUserId { get; set; }
        public DateTime? DeactivatedDate { get; set; }
        public Guid? UpdatedByUserId { get; set; }
        public int Ordinal { get; set; }
    }
}
