/*
 * Maps TargetCriteria with a database-generated Id key, a required competency link, a required
 * target and a required update time. ObjectId is the only optional property configured.
 */
using System.Data.Entity.ModelConfiguration;
using System.Web;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO
{
    /// <inheritdoc />
    public class TargetCriteriaMap : EntityTypeConfiguration<TargetCriteria>
    {
        /// <inheritdoc />
        public TargetCriteriaMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            this.Property(t => t.CompetencyId)
                .IsRequired();

            // Optional, so ObjectId may be null and is stored as a database null. The other rules
            // restate the entity's annotations.
            this.Property(t => t.ObjectId)
                .IsOptional();

            this.Property(t => t.Target)
                .IsRequired();

            // The mapping only requires a value; it never fills Updated, so whatever timestamp the
            // entity carries is saved.
            this.Property(t => t.Updated)
                .IsRequired();
        }
    }
}
