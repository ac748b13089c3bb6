/*
 * Maps each LTI user connection to exactly one user, through UserId, and requires an LtiUserId.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using SYNEMEX.Database.DAO.Models.MyUsers;

namespace SYNEMEX.Database.DAO.Components.MyUsers.Models.Mapping
{
    public class LtiUserConnectionMap : EntityTypeConfiguration<LtiUserConnection>
    {
        public LtiUserConnectionMap()
        {
            this.HasKey(t => t.Id);
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // The relationship is required, so UserId must match an existing user. Entity
            // Framework's usual convention also cascades a user's deletion to their connections.
            this.HasRequired(connection => connection.User)
                .WithMany(user => user.LtiUserConnections)
                .HasForeignKey(connection => connection.UserId);

            // IsRequired makes LtiUserId a non-null column, so saving a null fails.
            this.Property(connection => connection.LtiUserId)
                .IsRequired();
        }
    }
}
