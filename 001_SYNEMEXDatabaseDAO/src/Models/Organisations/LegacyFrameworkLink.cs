/*
 * Entity class linking an organisation to a framework by integer FrameworkId, with creation and
 * modification stamps.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.Organisations
{
    /// <summary>
    /// Row of the ef_LegacyFrameworkLink table; the columns follow the migrations.
    /// </summary>
    public class LegacyFrameworkLink : IAutoGenerateCreateFields
    {
        public Guid Id { get; set; }
        public int FrameworkId { get; set; }
        public DateTime? CreatedDate { get; set; }
        public Guid? CreatedById { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public Guid? ModifiedById { get; set; }
        public Guid OrganisationId { get; set; }

        /// <summary>
        /// CreatedOn and CreatedBy implement IAutoGenerateCreateFields; CreatedDate and CreatedById
        /// above are separate properties.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
    }
}
