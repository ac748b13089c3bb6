/*
 * Holds one organisation's look and identity: colours, fonts, a logo reference, icon and
 * background URLs, and a system name and e-mail address. OrganisationId ties it to its
 * organisation, and it has no logic of its own.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.Organisations
{
    /// <summary>
    /// Row of the ef_OrganisationBranding table; the columns follow the migrations.
    /// </summary>
    public class OrganisationBranding
    {
        public Guid Id { get; set; }
        public Guid OrganisationId { get; set; }
        public string BackgroundColour { get; set; }
        public string AccentColour { get; set; }
        public string PrimaryFont { get; set; }
        public string SecondaryFont { get; set; }
        public Guid Logo { get; set; }
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Nullable, unlike CreatedOn, so a row can be stored before any change has been recorded
        /// against it.
        /// </summary>
        public DateTime? LastModifiedOn { get; set; }
        public Guid? LastModifiedBy { get; set; }
        public string IconUrl { get; set; }
        public string BackgroundUrl { get; set; }
        public string SystemName { get; set; }
        public string SystemEmailAddress { get; set; }
    }
}
