/*
 * Entity that pairs an EmailType with a whole number of Days, keyed by a Guid.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.EmailRecipients.Models
{
    public class EmailFrequency
    {
        public Guid Id { get; set; }
        public int Days { get; set; }
        public EmailType EmailType { get; set; }
    }
}
