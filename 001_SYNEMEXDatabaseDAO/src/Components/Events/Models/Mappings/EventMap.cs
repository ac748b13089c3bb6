/*
 * Fluent configuration for Event. Id is a database-generated identity key, and Name, both
 * date/times, Status and Organisation are required, with Name capped at 150 characters.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Components.Events.Models;

namespace SYNEMEX.Database.DAO.Components.Events.Models.Mappings
{
    public class EventMap : EntityTypeConfiguration<Event>
    {
        public EventMap()
        {
            // Primary Key
            HasKey(t => t.Id);

            // Properties
            Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            Property(t => t.Name)
                .IsRequired()
                .HasMaxLength(150);

            Property(t => t.StartDateTime)
                .IsRequired();

            Property(t => t.EndDateTime)
                .IsRequired();

            Property(t => t.Status).IsRequired();

            Property(t => t.Organisation).IsRequired();
        }
    }
}
