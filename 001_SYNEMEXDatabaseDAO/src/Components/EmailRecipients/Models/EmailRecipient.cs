/*
 * Links a user and an email address to an allocated assessment response, with a flag recording
 * whether it was sent.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.EmailRecipients.Models
{
    public class EmailRecipient
    {
        public Guid Id { get; set; }
        public Guid UserId { get; set; }
        public string Email { get; set; }
        public int AllocatedAssessmentResponseId { get; set; }
        public bool Sent { get; set; }
    }
}
