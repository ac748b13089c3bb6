using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    /// <summary>
    /// Maps to dbo.ef_mu_CurrentExpiry with a database-generated key.
    /// </summary>
    public class mu_CurrentExpiryMap : EntityTypeConfiguration<mu_CurrentExpiry>
    {
        public mu_CurrentExpiryMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Table & Column Mappings
            this.ToTable("ef_mu_CurrentExpiry", "dbo");

            // Identity
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
