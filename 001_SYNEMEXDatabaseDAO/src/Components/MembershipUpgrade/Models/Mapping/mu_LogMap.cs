/*
 * mu_LogMap maps mu_Log to dbo.mu_Logs, whose name is plural unlike the class. Id is the key, and
 * the database generates it on insert.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    public class mu_LogMap : EntityTypeConfiguration<mu_Log>
    {
        public mu_LogMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Table & Column Mappings
            this.ToTable("mu_Logs", "dbo");

            // Identity
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

        }
    }
}
