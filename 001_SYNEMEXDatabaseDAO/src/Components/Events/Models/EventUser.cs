/*
 * Entity recording one user's link to an Event and when that link was created. EventUserMap keys
 * it on Id plus EventId and ties it to the event's EventUsers.
 */
using SYNEMEX.Database.DAO.Interfaces;
using SYNEMEX.Database.DAO.Models.Users;
using System;

namespace SYNEMEX.Database.DAO.Components.Events.Models
{
    public class EventUser
    {
        public Guid? Id { get; set; }
        public Guid EventId { get; set; }
        public Guid UserId { get; set; }
        /// <summary>
        /// Liked must be true or false, whereas Attended and Interested are nullable and can hold
        /// no answer.
        /// </summary>
        public bool Liked { get; set; }        
        public bool? Attended { get; set; }
        public DateTime CreatedOn { get; set; }
        public bool? Interested { get; set; }
        public virtual Event Event { get; set; }
    }
}
