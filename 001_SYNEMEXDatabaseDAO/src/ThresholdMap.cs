/*
 * Maps Threshold with a database-generated Id key and required competency, Low and High columns.
 * The order of Low and High is not enforced here.
 */
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO
{
    /// <inheritdoc />
    public class ThresholdMap : EntityTypeConfiguration<Threshold>
    {
        /// <inheritdoc />
        public ThresholdMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            this.Property(t => t.CompetencyId)
                .IsRequired();

            // Low and High are plain ints with no range set, so any int value passes this mapping.
            this.Property(t => t.Low)
                .IsRequired();

            this.Property(t => t.High)
                .IsRequired();
        }
    }
}
