/*
 * Entity class for a named attribute tied to an entity and a client, with a short code, a logging
 * date, and modification and deletion stamps.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.UserAttributes.Models
{
    /// <summary>
    /// Row of the ef_Attributes table; the columns follow the migrations.
    /// </summary>
    public class Attributes
    {
        public Guid Id { get; set; }
        public int ByUserId { get; set; }
        public string Name { get; set; }
        public int ClientId { get; set; }
        public bool IsUserSpecific { get; set; }
        public Guid EntityId { get; set; }
        public DateTime DateLogged { get; set; }
        public DateTime? DateModified { get; set; }
        public Guid? ModifiedByUserProfileId { get; set; }
        /// <summary>
        /// Nullable, unlike DateLogged; DeletionDate and DeletedByUserProfileId are separate
        /// columns that nothing in this class keeps in step.
        /// </summary>
        public DateTime? DeletionDate { get; set; }
        public Guid? DeletedByUserProfileId { get; set; }
        public string ShortCode { get; set; }
    }
}
