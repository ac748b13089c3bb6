/*
 * Entity Framework mapping for ActivityManagement, keyed on a database-generated Id.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using SYNEMEX.Database.DAO.Components.ActivityLog.Models;

namespace SYNEMEX.Database.DAO.Components.ActivityLog.Models.Mapping
{
    public class ActivityManagementMap : EntityTypeConfiguration<ActivityManagement>
    {
        public ActivityManagementMap()
        {
            this.HasKey(t => t.Id);
            // With Identity, EF leaves Id out of the insert and reads the generated value back
            // after saving.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
