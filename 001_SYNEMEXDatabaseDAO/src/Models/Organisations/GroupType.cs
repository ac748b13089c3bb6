/*
 * Entity class for a named and described group type with creation and modification stamps and an
 * optional OrgId.
 */
using System.Collections.Generic;
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.Organisations
{
    /// <summary>
    /// Row of the ef_GroupType table; the columns follow the migrations.
    /// </summary>
    public class GroupType
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public DateTime? CreatedDate { get; set; }
        public Guid CreatedById { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public Guid ModifiedById { get; set; }
        public int? OrgId { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Navigation to the Organisation entities of this type; it is virtual so Entity Framework
        /// can lazy-load it.
        /// </summary>
        public virtual ICollection<Organisation> Groups { get; set; }
    }
}
