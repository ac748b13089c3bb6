/*
 * Links an organisation to a marking scheme for a span of time. CreateTime and CreatedBy always
 * hold values, while EndTime and EndedBy are nullable.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.Organisations
{
    /// <summary>
    /// Row of the ef_OrganisationMarkingScheme table; the columns follow the migrations.
    /// </summary>
    public class OrganisationMarkingScheme
    {
        public Guid Id { get; set; }
        public Guid OrganisationId { get; set; }
        public Guid MarkingSchemeId { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime? EndTime { get; set; }
        public Guid? EndedBy { get; set; }

        /// <summary>
        /// Virtual so Entity Framework can lazy-load the owning organisation through a proxy.
        /// </summary>
        public virtual Organisation Organisation { get; set; }
    }
}
