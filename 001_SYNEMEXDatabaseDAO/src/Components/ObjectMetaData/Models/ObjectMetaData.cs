/*
 * Entity for one named metadata entry attached by Uid, holding a string Value, an optional
 * BooleanValue, and last-modified stamps each paired with an id.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.ObjectMetaData.Models
{
    /// <summary>
    /// Row of the ef_ObjectMetaData table; the columns follow the migrations.
    /// </summary>
    public class ObjectMetaData
    {
        public Guid Id { get; set; }
        /// <summary>
        /// The id of the object this entry is attached to, unlike the row key Id.
        /// </summary>
        public Guid Uid { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public DateTime? LastModifiedDateTime { get; set; }
        public Guid LastModifiedUid { get; set; }
        public DateTime? LastModifiedLocalDateTime { get; set; }
        public Guid LastModifiedLocalUid { get; set; }
        public DateTime? LastModifiedOrgCode { get; set; }
        public Guid LastModifiedOrgUid { get; set; }
        /// <summary>
        /// Nullable, so an entry may carry a boolean, only text, or neither.
        /// </summary>
        public bool? BooleanValue { get; set; }
    }
}
