/*
 * Tells Entity Framework how aspnet_WebEvent_Events maps to its table: a string key, required and
 * maximum lengths for the text columns, and two whole-number decimal columns.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Users.Mapping
{
    /// <summary>
    /// Maps aspnet_WebEvent_Events onto the existing ASP.NET membership table of that name (no "ef_" prefix).
    /// </summary>
    public class aspnet_WebEvent_EventsMap : EntityTypeConfiguration<aspnet_WebEvent_Events>
    {
        public aspnet_WebEvent_EventsMap()
        {
            this.HasKey(t => t.EventId);
            // IsFixedLength with IsUnicode(false) and length 32 gives a char(32) column, so the
            // key is exactly 32 single-byte characters, padded if shorter.
            this.Property(t => t.EventId).IsRequired().IsFixedLength().HasMaxLength(32).IsUnicode(false);
            this.Property(t => t.EventType).IsRequired().HasMaxLength(256);
            // Precision 19 with scale 0 makes these decimals whole numbers of up to 19 digits.
            this.Property(t => t.EventSequence).HasPrecision(19, 0);
            this.Property(t => t.EventOccurrence).HasPrecision(19, 0);
            this.Property(t => t.Message).HasMaxLength(1024);
            this.Property(t => t.ApplicationPath).HasMaxLength(256);
            this.Property(t => t.ApplicationVirtualPath).HasMaxLength(256);
            this.Property(t => t.MachineName).IsRequired().HasMaxLength(256);
            this.Property(t => t.RequestUrl).HasMaxLength(1024);
            this.Property(t => t.ExceptionType).HasMaxLength(256);
            // ntext carries no length, so Details is set by column type only.
            this.Property(t => t.Details).HasColumnType("ntext");
            this.ToTable("aspnet_WebEvent_Events");
        }
    }
}
