/*
 * Entity linking a privilege to a department, an HR user and a category, with an optional
 * organisation and optional creation stamps.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Organisations.Models
{
    /// <summary>
    /// Row of the ef_PrivilegeDeploymentProfile table; the columns follow the migrations.
    /// </summary>
    public class PrivilegeDeploymentProfile
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Plain id without a navigation property to Privileges.
        /// </summary>
        public Guid PrivilageId { get; set; }
        public Guid? OrganizationId { get; set; }
        /// <summary>
        /// An int, unlike the Guid ids beside it.
        /// </summary>
        public int DepartmentId { get; set; }
        public Guid HRUserId { get; set; }
        public DateTime? CreatedDate { get; set; }
        public Guid? CreatedByUserId { get; set; }
        /// <summary>
        /// Required, while OrganizationId may be null.
        /// </summary>
        public Guid CategoryId { get; set; }
    }
}
