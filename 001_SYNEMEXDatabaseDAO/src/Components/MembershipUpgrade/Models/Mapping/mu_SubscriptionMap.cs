/*
 * Makes Id the primary key of mu_Subscription and tells Entity Framework the database generates it
 * as an identity, so inserts do not supply an Id.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    public class mu_SubscriptionMap : EntityTypeConfiguration<mu_Subscription>
    {
        public mu_SubscriptionMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
