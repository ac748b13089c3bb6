/*
 * Links an organisation to a task assignment by Id and records who created the link and when.
 * ModifiedOn and ModifiedById are nullable and stay empty until they are set.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.Organisations
{
    /// <summary>
    /// Row of the ef_OrganisationTaskAssignment table; the columns follow the migrations.
    /// </summary>
    public class OrganisationTaskAssignment
    {
        public Guid Id { get; set; }
        public Guid OrganisationId { get; set; }
        public Guid TaskAssignmentId { get; set; }
        public Guid CreatedById { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifiedById { get; set; }

        /// <summary>
        /// Virtual so the owning organisation can be lazy-loaded on first access.
        /// </summary>
        public virtual Organisation Organisation { get; set; }
    }
}
