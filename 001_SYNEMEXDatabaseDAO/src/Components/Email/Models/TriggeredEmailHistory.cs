/*
 * Each row records one triggered email sent to a user, with its send date and correlation data.
 * TriggeredEmailHistoryMap sets its composite key and both required relationships.
 */
using System;
using SYNEMEX.Database.DAO.Models;
using SYNEMEX.Database.DAO.Models.Users;

namespace SYNEMEX.Database.DAO.Components.Email.Models
{
    public class TriggeredEmailHistory
    {
        public Guid TriggeredEmailId { get; set; }
        public Guid UserId { get; set; }
        public DateTime SendDate { get; set; }
        public string CorrelationData { get; set; }
        public virtual TriggeredEmail TriggeredEmail { get; set; }
        public virtual aspnet_Users User { get; set; }
    }
}
