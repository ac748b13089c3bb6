/*
 * Entity Framework mapping for OwnerTrainingRecordChangeLog, keyed on a database-generated Id.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.ActivityLog.Models.Mapping
{
    public class OwnerTrainingRecordChangeLogMap : EntityTypeConfiguration<OwnerTrainingRecordChangeLog>
    {
        public OwnerTrainingRecordChangeLogMap()
        {
            HasKey(t => t.Id);
            // EF reads the generated Id back into the entity once SaveChanges completes.
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
