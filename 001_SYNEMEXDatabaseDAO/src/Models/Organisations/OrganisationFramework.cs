/*
 * Links an organisation to a framework through their two Ids and implements
 * IAutoGenerateCreateFields. It is a plain data holder.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.Organisations
{
    /// <summary>
    /// Row of the ef_OrganisationFramework table; the columns follow the migrations.
    /// </summary>
    public class OrganisationFramework : IAutoGenerateCreateFields
    {
        public Guid Id { get; set; }
        public Guid OrganisationId { get; set; }
        public Guid FrameworkId { get; set; }
        public DateTime? CreationTimestamp { get; set; }
        public DateTime? ModificationTimestamp { get; set; }
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// This pair is kept apart from CreationTimestamp and ModifiedBy above; all of them are
        /// nullable, so any may be empty on a row.
        /// </summary>
        public Guid? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
