/*
 * mu_AreaMap maps mu_Area to dbo.ef_mu_Area with a database-generated Id key. The Id and AreaName
 * columns are named explicitly.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    public class mu_AreaMap : EntityTypeConfiguration<mu_Area>
    {
        public mu_AreaMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Table & Column Mappings
            this.ToTable("ef_mu_Area", "dbo");
            // These column names equal the property names, so the two calls restate EF's default
            // naming.
            this.Property(t => t.Id).HasColumnName("Id");
            this.Property(t => t.AreaName).HasColumnName("AreaName");

            // Identity
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

        }
    }
}
