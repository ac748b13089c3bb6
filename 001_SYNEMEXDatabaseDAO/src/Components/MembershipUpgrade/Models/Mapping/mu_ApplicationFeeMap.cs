using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    /// <summary>
    /// Maps fee rows to dbo.ef_mu_ApplicationFee with a database-generated key.
    /// </summary>
    public class mu_ApplicationFeeMap : EntityTypeConfiguration<mu_ApplicationFee>
    {
        public mu_ApplicationFeeMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Table & Column Mappings
            this.ToTable("ef_mu_ApplicationFee", "dbo");

            // Identity
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
