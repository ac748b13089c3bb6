using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    /// <summary>
    /// Columns are named explicitly, so renaming a property leaves the column name unchanged.
    /// </summary>
    public class mu_AreaMap : EntityTypeConfiguration<mu_Area>
    {
        public mu_AreaMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Table & Column Mappings
            this.ToTable("mu_Areas", "dbo");
            this.Property(t => t.Id).HasColumnName("Id");
            this.Property(t => t.Name).HasColumnName("Name");
            this.Property(t => t.DateDue).HasColumnName("DateDue");
            this.Property(t => t.DateCreated).HasColumnName("DateCreated");
            this.Property(t => t.AssessmentID).HasColumnName("AssessmentID");
            this.Property(t => t.LegacyOrgId).HasColumnName("LegacyOrgId");

            // Identity
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

        }
    }
}
