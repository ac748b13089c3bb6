/*
 * Entity for a person's profile: names, optional age and birth date, company and notes, optional
 * created and modified stamps, an avatar link, an external id, and collections of e-mail addresses
 * and associated users.
 */
using SYNEMEX.Database.DAO.Components.Email.Models;
using System.Collections.Generic;
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.MyUsers.Models
{
    /// <summary>
    /// Row of the ef_UserProfile table; the columns follow the migrations.
    /// </summary>
    public class UserProfile
    {
        /// <summary>
        /// The profile's own key, separate from UserId.
        /// </summary>
        public Guid Id { get; set; }
        public string AuthenticatedUserName { get; set; }
        /// <summary>
        /// Points at the user this profile describes.
        /// </summary>
        public Guid UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Optional, held apart from DateOfBirth; nothing here keeps the two consistent.
        /// </summary>
        public int? UserOfAge { get; set; }
        public DateTime? DateOfBirth { get; set; }
        /// <summary>
        /// Not nullable, so every profile stores some title id.
        /// </summary>
        public int TitleId { get; set; }
        public string CompanyName { get; set; }
        public string GeneralNotes { get; set; }
        public string ComplainingNotes { get; set; }
        public bool PreventedMark { get; set; }
        public DateTime? CreatedOn { get; set; }
        public Guid? CreatorId { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifierId { get; set; }
        public string AvatarUrl { get; set; }
        public string ExternalId { get; set; }

        /// <summary>
        /// Virtual collections, so Entity Framework may lazy-load them through proxies.
        /// </summary>
        public virtual ICollection<EmailAddress> EmailAddresses { get; set; }
        public virtual ICollection<AssociatedUser> AssociatedUsers { get; set; }
    }
}
