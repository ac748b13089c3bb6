/*
 * Entity Framework configuration for ConnectionUser, the join row between a Connection and a User.
 * Both sides are required, and each exposes its rows through its Users or Connections collection.
 * It also sets which login and linkage columns are optional and how long they may be.
 */
using SYNEMEX.Database.DAO.Models.Users;
using SYNEMEX.Database.DAO.Components.Connections.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Connections.Models.Mapping
{
    public class ConnectionUserMap : EntityTypeConfiguration<ConnectionUser>
    {
        public ConnectionUserMap()
        {
            // Only Id is database-generated, but ConnectionId and UserId are also part of the key,
            // so all three identify a row.
            this.HasKey(t => new { t.Id, t.ConnectionId, t.UserId });

            // Relationships
            this.HasRequired(t => t.Connection)
                .WithMany(t => t.Users)
                .HasForeignKey(t => t.ConnectionId);

            this.HasRequired(t => t.User)
                .WithMany(t => t.Connections)
                .HasForeignKey(t => t.UserId);

            // Properties
            this.Property(t => t.LastLoginTime)
                .IsOptional();

            // 45 characters fits the longest textual IPv6 address, including IPv4-mapped forms.
            this.Property(t => t.LastIPAddress)
                .IsOptional()
                .HasMaxLength(45);

            this.Property(t => t.LinkageData)
                .IsOptional()
                .HasMaxLength(1000);

            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // ConnectionUserId is a separate optional string of up to 256 characters, not part of
            // the key.
            this.Property(t => t.ConnectionUserId)
                .IsOptional()
                .HasMaxLength(256);
        }
    }
}
