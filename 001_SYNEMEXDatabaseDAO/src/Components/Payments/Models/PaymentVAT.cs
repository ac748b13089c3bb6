/*
 * Entity for a VAT entry tied to a payment by PaymentId, with text Description and Rate and
 * optional created and updated stamps.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Payments.Models
{
    /// <summary>
    /// Row of the ef_PaymentVAT table; the columns follow the migrations.
    /// </summary>
    public class PaymentVAT
    {
        public Guid Id { get; set; }
        public Guid PaymentId { get; set; }
        /// <summary>
        /// A string property named Guid, distinct from the Guid-typed Id.
        /// </summary>
        public string Guid { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Rate is text, so any arithmetic on it needs parsing first.
        /// </summary>
        public string Rate { get; set; }
        public Guid Amount { get; set; }
        public DateTime? DateCreated { get; set; }
        public Guid? CreatedByUserId { get; set; }
        public DateTime? DateUpdated { get; set; }
        public Guid? UpdatedByUserId { get; set; }
    }
}
