/*
 * Entity class for a stored resource: its name, type, integer size, optional organisation, a file
 * hash, and creation and modification stamps.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.Library
{
    /// <summary>
    /// Row of the ef_Resource table; the columns follow the migrations.
    /// </summary>
    public class Resource
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// An int, so the largest size it can hold is 2,147,483,647.
        /// </summary>
        public int Size { get; set; }
        public Guid? OrganisationId { get; set; }
        public DateTime? DateCreated { get; set; }
        public Guid? RecordCreator { get; set; }
        public DateTime? DateModified { get; set; }
        public Guid? RecordModifier { get; set; }
        public string FileHash { get; set; }
    }
}
