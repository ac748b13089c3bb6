using SYNEMEX.Database.DAO.Models.Users;
using System;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    /// <summary>
    /// Generated from P_MEMBERSHIPUPGRADE_ASSWESSMENTNOTES
    /// </summary>
    public class mu_Notes
    {
        /// <summary>
        /// Key of the note.
        /// </summary>
        public Guid Id { get; set; }
        #region Viewer
        /// <summary>
        /// Stored as an int: Reviewer is 0 and Member is 1. Reordering these members changes what
        /// saved notes mean.
        /// </summary>
        public enum ViewerType
        {
            /// <summary>
            /// A Reviewer note is shared between reviewer and admin; a Member note is shared
            /// between mentor and user.
            /// </summary>
            Reviewer, // Reviewer <--> Admin
            Member // Mentor <--> User
        }
        /// <summary>
        /// Determine who has access to this note
        /// </summary>
        public ViewerType NoteType { get; set; }
        #endregion

        #region Reviewer/Admin Shizzle
        /// <summary>
        /// The user who wrote the note.
        /// </summary>
        public Guid UserId { get; set; }
        public virtual aspnet_Users User { get; set; }
        /// <summary>
        /// The reference to the Assessment for the note.
        /// </summary>
        public Guid AssessmentId { get; set; }
        public virtual mu_Assessment Assessment { get; set; }
        /// <summary>
        /// Text of the note.
        /// </summary>
        public string Response { get; set; }
        #endregion

        //System audit fields
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Audit fields for when and by whom the note was created.
        /// </summary>
        public Guid? CreatedBy { get; set; }
    }
}
