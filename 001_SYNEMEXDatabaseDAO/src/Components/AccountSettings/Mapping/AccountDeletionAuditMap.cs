/*
 * Configures deletion audit rows. Each row must point to an organisation through OrgId and to the
 * deleting user through DeletedBy.
 */
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.AccountSettings.Mapping
{
    public class AccountDeletionAuditMap : EntityTypeConfiguration<Models.UserAccountDeletionAudit>
    {
        public AccountDeletionAuditMap()
        {
            // Keying on UserId alone allows only one audit row per deleted user. A second row for
            // the same user collides with the first.
            this.HasKey(t => new { t.UserId });

            // Map fk/pk relations
            // Audit Entry to Organisation
            this.HasRequired(t => t.Organisation)
                .WithMany(t => t.UserAccountDeletionAudit)
                .HasForeignKey(t => t.OrgId);

            // Audit Entry to deleting user
            this.HasRequired(t => t.User)
                .WithMany(t => t.UserAccountDeletionAudit)
                .HasForeignKey(t => t.DeletedBy);

        }        
    }
}
