/*
 * Sets up mu_SubscriptionApplication with Id as its primary key; the identity option makes the
 * database create the Id, which Entity Framework then copies onto the saved object.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    public class mu_SubscriptionApplicationMap : EntityTypeConfiguration<mu_SubscriptionApplication>
    {
        public mu_SubscriptionApplicationMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
