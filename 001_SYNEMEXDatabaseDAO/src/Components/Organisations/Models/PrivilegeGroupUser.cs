/*
 * Entity granting one user a privilege within one group, with optional creation stamps and
 * navigations to each side.
 */
using SYNEMEX.Database.DAO.Models.Organisations;
using SYNEMEX.Database.DAO.Models.Users;
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Organisations.Models
{
    /// <summary>
    /// Row of the ef_PrivilegeGroupUser table; the columns follow the migrations.
    /// </summary>
    public class PrivilegeGroupUser : IAutoGenerateCreateFields
    {
        public Guid Id { get; set; }
        /// <summary>
        /// UserId, GroupId and PrivilageId carry the keys behind User, Group and Privilege.
        /// </summary>
        public Guid UserId { get; set; }
        public Guid GroupId { get; set; }
        public Guid PrivilageId { get; set; }

        public DateTime? CreatedOn { get; set; }
        public Guid? CreatedBy { get; set; }

        /// <summary>
        /// Matches the Users collection on Privileges.
        /// </summary>
        public virtual Privileges Privilege { get; set; }
        public virtual aspnet_Users User { get; set; }
        /// <summary>
        /// Group is an Organisation entity.
        /// </summary>
        public virtual Organisation Group { get; set; }
    }
}
