/*
 * Entity recording an email sent to an address at DateSent. It holds EmailFrequencyId and
 * LinkedObjectId, neither mapped as a relationship in its configuration.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.EmailRecipients.Models
{
    public class JoiningInstructionEmails
    {
        public Guid Id { get; set; }

        public Guid EmailFrequencyId { get; set; }

        public string EmailAddress { get; set; }

        public DateTime DateSent { get; set; }

        public Guid LinkedObjectId { get; set; }


    }
}
