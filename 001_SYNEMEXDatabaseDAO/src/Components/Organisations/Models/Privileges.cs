/*
 * Entity for a privilege as an int Permissions value, two group flags, creation and modification
 * stamps, and the group-user rows that use it.
 */
using System.Collections.Generic;
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Organisations.Models
{
    /// <summary>
    /// Row of the ef_Privileges table; the columns follow the migrations.
    /// </summary>
    public class Privileges
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Stored as a plain int; this class gives its bits no meaning.
        /// </summary>
        public int Permissions { get; set; }
        public bool IsGroupAssigned { get; set; }
        public bool IsSharedWithGroup { get; set; }
        public DateTime? CreatedDate { get; set; }
        /// <summary>
        /// Creator and modifier ids are required though their dates are nullable.
        /// </summary>
        public Guid CreatedById { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public Guid ModifiedById { get; set; }

        /// <summary>
        /// Virtual, so Entity Framework may lazy-load the PrivilegeGroupUser rows.
        /// </summary>
        public virtual ICollection<PrivilegeGroupUser> Users { get; set; }
    }
}
