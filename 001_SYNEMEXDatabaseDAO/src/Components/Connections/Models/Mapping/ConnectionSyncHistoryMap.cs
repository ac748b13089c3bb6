/*
 * Maps sync history entries owned by a Connection and listed in its SyncHistory; each entry needs
 * an existing parent connection.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Connections.Models.Mapping
{
    public class ConnectionSyncHistoryMap : EntityTypeConfiguration<ConnectionSyncHistory>
    {
        public ConnectionSyncHistoryMap()
        {
            // The key pairs the store-generated Id with ConnectionId, which the caller must set.
            HasKey(t => new { t.Id, t.ConnectionId });
            HasRequired(t => t.Connection).WithMany(t => t.SyncHistory).HasForeignKey(t => t.ConnectionId);
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
