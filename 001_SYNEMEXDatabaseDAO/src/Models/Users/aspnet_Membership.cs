/*
 * Holds the membership data of one user: the password with its format and salt, e-mail, a password
 * question and answer, approval and lockout flags, and failed-attempt counts together with the
 * start of each one's window.
 */
using System;
using System.Collections.Generic;

namespace SYNEMEX.Database.DAO.Models.Users
{
    /// <summary>
    /// Membership data (password, e-mail, lockout) of one user.
    /// </summary>
    public class aspnet_Membership
    {
        public Guid ApplicationId { get; set; }
        /// <summary>
        /// Both the key and the link to aspnet_Users, as aspnet_MembershipMap configures it. It
        /// must equal an existing user's UserId.
        /// </summary>
        public Guid UserId { get; set; }
        public string Password { get; set; }
        public int PasswordFormat { get; set; }
        public string PasswordSalt { get; set; }
        public string MobilePIN { get; set; }
        public string Email { get; set; }
        public string LoweredEmail { get; set; }
        public string PasswordQuestion { get; set; }
        public string PasswordAnswer { get; set; }
        public bool IsApproved { get; set; }
        public bool IsLockedOut { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime LastLoginDate { get; set; }
        public DateTime LastPasswordChangedDate { get; set; }
        public DateTime LastLockoutDate { get; set; }
        /// <summary>
        /// Each failed-attempt count pairs with the window start that follows it. This class
        /// neither increments nor resets them.
        /// </summary>
        public int FailedPasswordAttemptCount { get; set; }
        public DateTime FailedPasswordAttemptWindowStart { get; set; }
        public int FailedPasswordAnswerAttemptCount { get; set; }
        public DateTime FailedPasswordAnswerAttemptWindowStart { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Both navigations are virtual for lazy loading; aspnet_MembershipMap marks both as
        /// required.
        /// </summary>
        public virtual aspnet_Applications aspnet_Applications { get; set; }
        public virtual aspnet_Users aspnet_Users { get; set; }
    }
}
