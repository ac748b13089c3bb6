/*
 * Configures the link entity mu_SubscriptionAreas with its own database-generated Id as the only
 * key, so the key alone does not stop an area and application pair from appearing twice.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    public class mu_SubscriptionAreasMap : EntityTypeConfiguration<mu_SubscriptionAreas>
    {
        public mu_SubscriptionAreasMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
