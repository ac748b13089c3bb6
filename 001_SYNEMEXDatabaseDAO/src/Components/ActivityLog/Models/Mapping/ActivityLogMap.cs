/*
 * Entity Framework mapping for ActivityLog: Id is the key, and the database generates it.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using SYNEMEX.Database.DAO.Components.ActivityLog.Models;

namespace SYNEMEX.Database.DAO.Components.ActivityLog.Models.Mapping
{
    public class ActivityLogMap : EntityTypeConfiguration<ActivityLog>
    {
        public ActivityLogMap()
        {
            this.HasKey(t => t.Id);
            // With Identity, EF leaves Id out of inserts and reads the stored value back.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
