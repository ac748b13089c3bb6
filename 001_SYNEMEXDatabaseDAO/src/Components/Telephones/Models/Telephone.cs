/*
 * Entity class for a phone number with an integer type index, a default flag, an optional profile
 * link, and creation and modification stamps.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Telephones.Models
{
    /// <summary>
    /// Row of the ef_Telephone table; the columns follow the migrations.
    /// </summary>
    public class Telephone
    {
        public Guid Id { get; set; }
        public string Number { get; set; }
        public int TelephoneTypeIndex { get; set; }
        /// <summary>
        /// Nothing in this class limits how many of a profile's numbers carry DefaultFlag.
        /// </summary>
        public bool DefaultFlag { get; set; }
        public Guid? ProfileId { get; set; }
        public DateTime? CreatedOn { get; set; }
        public Guid? CreatorId { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifierId { get; set; }
        public Guid? UserProfile_Id { get; set; }
    }
}
