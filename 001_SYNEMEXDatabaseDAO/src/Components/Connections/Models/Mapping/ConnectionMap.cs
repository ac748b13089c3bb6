/*
 * Keys Connection on Id alone and lets the database generate it on insert; the child mappings that
 * follow reference this Id as ConnectionId.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Connections.Models.Mapping
{
    public class ConnectionMap : EntityTypeConfiguration<Connection>
    {
        public ConnectionMap()
        {
            HasKey(t => new { t.Id });
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
