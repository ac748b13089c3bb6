/*
 * Holds one placement of an organisation: scheme and address details, telephone numbers, an info
 * pack, a nominated contact and several flags. OrganisationId ties it to the organisation and
 * LocalityId to a locality, and it has no logic of its own.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.Organisations
{
    /// <summary>
    /// Row of the ef_OrganisationPlacement table; the columns follow the migrations.
    /// </summary>
    public class OrganisationPlacement
    {
        public Guid Id { get; set; }
        public Guid OrganisationId { get; set; }
        public string UAN { get; set; }
        public string SchemeNumber { get; set; }
        public string EPA { get; set; }
        public string PostCode { get; set; }
        public string HouseNumber { get; set; }
        public string Street { get; set; }
        /// <summary>
        /// A non-nullable Guid, so every placement names a locality.
        /// </summary>
        public Guid LocalityId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime? DateUpdated { get; set; }
        public Guid? UserId { get; set; }
        public string ResusTelephone { get; set; }
        public string FireTelephone { get; set; }
        public string InfoPack { get; set; }
        public string NominatedName { get; set; }
        public string NominatedEmail { get; set; }
        public string NominatedDesignation { get; set; }
        public string Contact { get; set; }
        /// <summary>
        /// Editable and SimulatedPractice are nullable bools, so each may hold true, false or no
        /// value at all; Shared below is a plain bool and always holds one.
        /// </summary>
        public bool? Editable { get; set; }
        public bool? SimulatedPractice { get; set; }
        /// <summary>
        /// PlacementAreaId and SystemAreaId are strings, unlike the Guid ids above.
        /// </summary>
        public string PlacementAreaId { get; set; }
        public string SystemAreaId { get; set; }
        public bool Shared { get; set; }

        /// <summary>
        /// Virtual so Entity Framework can lazy-load the owning organisation.
        /// </summary>
        public virtual Organisation Organisation { get; set; }
    }
}
