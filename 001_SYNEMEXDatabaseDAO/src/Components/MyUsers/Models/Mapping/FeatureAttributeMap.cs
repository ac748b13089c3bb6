/*
 * Configures Entity Framework for FeatureAttribute: Id is a database-generated identity key,
 * AttributeName is required with at most 100 characters, Default is capped at 100 characters, and
 * every attribute belongs to one Feature through FeatureId and appears in its Attributes.
 */
using SYNEMEX.Database.DAO.Models.MyUsers;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.MyUsers.Models.Mapping
{
    public class FeatureAttributeMap : EntityTypeConfiguration<
      FeatureAttribute>
    {
        public FeatureAttributeMap()
            : base()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Identity Key
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Properties
            this.Property(t => t.AttributeName)
                .IsRequired()
                .HasMaxLength(100);

            // Without IsRequired, this mapping leaves Default nullable.
            this.Property(t => t.Default)
                .HasMaxLength(100);

            // Relationships
            this.HasRequired(t => t.Feature)
                .WithMany(t => t.Attributes)
                .HasForeignKey(t => t.FeatureId);

           

        }
    }
}
