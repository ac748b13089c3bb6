/*
 * Links an organisation to a task class by Id. OriginatorId and CreateDate are required, while
 * ModificationDate and ModificationUserId are nullable.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.Organisations
{
    /// <summary>
    /// Row of the ef_OrganisationTaskClass table; the columns follow the migrations.
    /// </summary>
    public class OrganisationTaskClass
    {
        public Guid Id { get; set; }
        public Guid TaskClassId { get; set; }
        public Guid OrganisationId { get; set; }
        public Guid OriginatorId { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime? ModificationDate { get; set; }
        public Guid? ModificationUserId { get; set; }

        /// <summary>
        /// Virtual so Entity Framework can load the owning organisation lazily.
        /// </summary>
        public virtual Organisation Organisation { get; set; }
    }
}
