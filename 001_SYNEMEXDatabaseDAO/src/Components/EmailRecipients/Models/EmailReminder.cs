/*
 * Entity recording an email sent to EmailAddress at DateSent. It has two nullable links,
 * objectIntId and objectId, and a nullable EmailForLater flag.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.EmailRecipients.Models
{
    public class EmailReminder
    {
        public Guid Id { get; set; }
        public int? objectIntId { get; set; }
        public Guid? objectId { get; set; }
        public string EmailAddress { get; set; }
        public DateTime DateSent { get; set; }
        public bool? EmailForLater { get; set; }
    }
}
