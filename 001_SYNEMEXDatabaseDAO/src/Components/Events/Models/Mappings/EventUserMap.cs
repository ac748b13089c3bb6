/*
 * Entity Framework configuration for EventUser. It keys rows on Id plus EventId and requires an
 * Event, whose EventUsers collection holds each row. UserId is not mapped as a relationship.
 */
using SYNEMEX.Database.DAO.Components.Events.Models;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Events.Models.Mappings
{
    public class EventUserMap : EntityTypeConfiguration<EventUser>
    {
        public EventUserMap()
        {
            // Keys
            this.HasKey(t => new { t.Id, t.EventId });
            // Relationships
            this.HasRequired(t => t.Event)
                .WithMany(t => t.EventUsers)
                .HasForeignKey(t => t.EventId);


        }
    }
}
