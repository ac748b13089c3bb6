using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Payments.Models
{
    /// <summary>
    /// Row of the ef_PaymentEmailRecipients table; the columns follow the migrations.
    /// </summary>
    public class PaymentEmailRecipients
    {
        public Guid Id { get; set; }
        public string PaymentEmailRecipientEmail { get; set; }
    }
}
