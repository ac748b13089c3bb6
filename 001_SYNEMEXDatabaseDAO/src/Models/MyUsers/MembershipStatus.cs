/*
 * Entity class for a user's membership of an organisation: integer Active and Approved values, an
 * optional validity window, and creator, modifier and approver stamps.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.MyUsers
{
    /// <summary>
    /// Row of the ef_MembershipStatus table; the columns follow the migrations.
    /// </summary>
    public class MembershipStatus
    {
        public Guid Id { get; set; }
        public Guid UserId { get; set; }
        public Guid OrganisationId { get; set; }
        public int Active { get; set; }
        public int Approved { get; set; }
        /// <summary>
        /// Both ends of the window are nullable; nothing in this class checks that ValidFrom comes
        /// before ValidTo.
        /// </summary>
        public DateTime? ValidFrom { get; set; }
        public DateTime? ValidTo { get; set; }
        public Guid? CreatedBy { get; set; }
        public DateTime? CreatedDateTime { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedDateTime { get; set; }
        public Guid? ApprovedBy { get; set; }
    }
}
