/*
 * Configures Entity Framework for Tracking rows: there is one row per structure, ScoId and user,
 * and ScoId is capped at 400 characters.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.VLE.Mapping
{
    public class TrackingMap : EntityTypeConfiguration<Tracking>
    {
        public TrackingMap()
        {
            // Primary Key
            this.HasKey(t => new { t.StructureId, t.ScoId, t.UserId });

            // Properties
            this.Property(t => t.ScoId).HasMaxLength(400);
        }
    }
}
