/*
 * Configures AccountStatus with Id as its key. The database generates the key as an identity value
 * on insert.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.AccountSettings.Mapping
{
    public class AccountStatusMap : EntityTypeConfiguration<Models.AccountStatus>
    {
        public AccountStatusMap()
        {
            this.HasKey(t => new { t.Id });

            // Setup Db generating specification
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }

    }
}
