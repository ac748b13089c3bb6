/*
 * Records the outcome of a sync for the organisation connection named by OrgConnectionId. It holds
 * a status, counts of the organisations, groups, subgroups and users created, users allocated, and
 * a results file URL.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.MyUsers
{
    public class LtiOrganisationConnectionSyncHistory 
    {
        public System.Guid Id { get; set; }
        public System.Guid OrgConnectionId { get; set; }
        /// <summary>
        /// The default value of SyncStatus is Failed, so a new row counts as Failed until Status is
        /// set.
        /// </summary>
        public SyncStatus Status { get; set; }
        public int NoOrganisationsCreated { get; set; }
        public int NoGroupsCreated { get; set; }
        public int NoSubGroupsCreated { get; set; }
        public int NoUsersCreated { get; set; }
        public int NoUsersAllocated { get; set; }
        public string ResultsFileUrl { get; set; }
        /// <summary>
        /// The audit stamps are nullable and nothing here fills them, so they stay null unless a
        /// caller sets them.
        /// </summary>
        public Nullable<DateTime> CreatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<DateTime> LastModified { get; set; }
        public Nullable<System.Guid> LastModifiedBy { get; set; }
        public Nullable<DateTime> DeletedOn { get; set; }
        public Nullable<System.Guid> DeletedBy { get; set; }
    }
}
