/*
 * Entity Framework mapping that makes InstanceFeature the many-to-many link between Instance and
 * Feature, keyed on the two ids together.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using SYNEMEX.Database.DAO.Components.Application.Models;

namespace SYNEMEX.Database.DAO.Components.Application.Models.Mapping
{
    public class InstanceFeatureMap : EntityTypeConfiguration<InstanceFeature>
    {
        public InstanceFeatureMap()
        {
            // Primary Key
            this.HasKey(k => new { k.FeatureId, k.InstanceId });
            
            // Relationships
            this.HasRequired(t => t.Instance)
                .WithMany(t => t.InstanceFeatures)
                .HasForeignKey(t => t.InstanceId);

            // Both relationships are required, so a row needs an existing Instance and Feature,
            // and the composite key allows each pair only once.
            this.HasRequired(t => t.Feature)
                .WithMany(t => t.InstanceFeatures)
                .HasForeignKey(t => t.FeatureId);
        }
    }
}
