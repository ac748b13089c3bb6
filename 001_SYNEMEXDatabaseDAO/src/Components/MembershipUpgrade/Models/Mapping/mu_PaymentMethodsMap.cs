/*
 * Keys mu_PaymentMethods on Id and has the database generate that value, so a newly added payment
 * method gets its Id only once Entity Framework saves it.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    public class mu_PaymentMethodsMap : EntityTypeConfiguration<mu_PaymentMethods>
    {
        public mu_PaymentMethodsMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
