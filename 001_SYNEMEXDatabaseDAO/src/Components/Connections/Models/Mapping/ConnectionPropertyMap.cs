/*
 * Maps name and data pairs owned by a Connection, keyed by a store-generated PropertyId together
 * with ConnectionId and the property name.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Connections.Models.Mapping
{
    public class ConnectionPropertyMap : EntityTypeConfiguration<ConnectionProperty>
    {
        public ConnectionPropertyMap()
        {
            HasKey(t => new {t.PropertyId, t.ConnectionId, t.ConnectionPropertyName });
            HasRequired(t => t.Connection).WithMany(t => t.Properties).HasForeignKey(t => t.ConnectionId);
            // These caps of 255 and 2000 characters size the columns; longer values are rejected
            // on save rather than cut short.
            Property(t => t.ConnectionPropertyName).HasMaxLength(255);
            Property(t => t.Data).HasMaxLength(2000);
            Property(t => t.PropertyId).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
