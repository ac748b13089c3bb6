/*
 * mu_AreaEventMap maps mu_AreaEvent to dbo.ef_mu_AreaEvent. Its key is the pair of Id and AreaId,
 * and the database generates Id. Each event must belong to one mu_Area, whose AreaEvents
 * collection lists it. AreaId serves as both key part and foreign key.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    public class mu_AreaEventMap : EntityTypeConfiguration<mu_AreaEvent>
    {
        public mu_AreaEventMap()
        {
            // Primary Key
            this.HasKey(t => new { t.Id, t.AreaId });

            // Table & Column Mappings
            this.ToTable("ef_mu_AreaEvent", "dbo");

            // Identity
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            
            // Relationships
            this.HasRequired(t => t.Area)
                .WithMany(t => t.AreaEvents)
                .HasForeignKey(t => t.AreaId);

        }
    }
}
