/*
 * Entity Framework mapping for TrainingRecordChange, with Id as a database-generated key.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.ActivityLog.Models.Mapping
{
    public class TrainingRecordChangeMap : EntityTypeConfiguration<TrainingRecordChange>
    {
        public TrainingRecordChangeMap()
        {
            HasKey(t => t.Id);
            // The database fills in Id on insert, not the caller.
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
