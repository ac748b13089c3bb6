/*
 * Records one connection of a user: the time it was made, the user agent, and a connection Id.
 */
using System;

namespace SYNEMEX.Database.DAO.Models.MyUsers
{
    public class ConnectedUser
    {
        public Guid Id { get; set; }
        public Guid UserId { get; set; }
        public DateTime ConnectedOn { get; set; }
        public string UserAgent { get; set; }
        public Guid ConnectionId { get; set; }
    }
}
