/*
 * Records the outcome of one sync run for a connection: its status, counts of organisations,
 * groups, subgroups and users created, users allocated, a link to a results file, and nullable
 * audit fields for creation, modification and deletion.
 */
using System;
using SYNEMEX.Database.DAO.Models.MyUsers;

namespace SYNEMEX.Database.DAO.Components.Connections.Models
{
    public class ConnectionSyncHistory
    {
        public Guid Id { get; set; }
        public Guid ConnectionId { get; set; }
        public SyncStatus Status { get; set; }
        public int NoOrganisationsCreated { get; set; }
        public int NoGroupsCreated { get; set; }
        public int NoSubGroupsCreated { get; set; }
        public int NoUsersCreated { get; set; }
        public int NoUsersAllocated { get; set; }
        public string ResultsFileUrl { get; set; }
        public DateTime? CreatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public DateTime? LastModified { get; set; }
        public Guid? LastModifiedBy { get; set; }
        public DateTime? DeletedOn { get; set; }
        public Guid? DeletedBy { get; set; }

        /// <summary>
        /// Navigation to the owning Connection, which ConnectionId refers to.
        /// </summary>
        public virtual Connection Connection { get; set; }
    }
}
