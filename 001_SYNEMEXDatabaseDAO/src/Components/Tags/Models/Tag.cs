/*
 * Entity class for a tag belonging to an organisation, with creation and modification stamps, a
 * Private flag, an owner role and a user id.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Tags.Models
{
    /// <summary>
    /// Row of the ef_Tag table; the columns follow the migrations.
    /// </summary>
    public class Tag
    {
        /// <summary>
        /// Generated by the database on insert, as set in TagMap.
        /// </summary>
        public Guid Id { get; set; }
        public string Name { get; set; }
        public Guid OrganisationId { get; set; }
        public DateTime? DateCreated { get; set; }
        public Guid? CreatedBy { get; set; }
        public DateTime? DateModified { get; set; }
        public Guid? ModifiedBy { get; set; }
        public bool Private { get; set; }
        public string OwnerRole { get; set; }
        public Guid UserId { get; set; }
    }
}
