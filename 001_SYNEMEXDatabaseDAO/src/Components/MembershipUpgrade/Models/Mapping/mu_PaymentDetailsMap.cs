using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;


namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    /// <summary>
    /// Maps payment rows to dbo.ef_mu_PaymentDetails with a database-generated key.
    /// </summary>
    public class mu_PaymentDetailsMap : EntityTypeConfiguration<mu_PaymentDetails>
    {
        public mu_PaymentDetailsMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Table & Column Mappings
            this.ToTable("ef_mu_PaymentDetails", "dbo");

            // Identity
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

        }
    }
}
