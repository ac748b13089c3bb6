/*
 * Entity naming a kind of event. Its optional Disabled flag can be null as well as true or false.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.Events.Models
{
     public class EventType
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public bool? Disabled { get; set; }
    }
}
