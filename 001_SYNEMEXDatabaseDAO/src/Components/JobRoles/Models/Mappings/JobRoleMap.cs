/*
 * JobRoleMap is the fluent EF setup for JobRole. It sets a database-generated key and marks some
 * columns as optional or length-limited, on top of the model's annotations.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.JobRoles.Models.Mappings
{
    public class JobRoleMap: EntityTypeConfiguration<JobRole>
    {
        public JobRoleMap()
        {
            // Primary Key
            this.HasKey(j => j.Id);

            // Identity
            this.Property(j => j.Id)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // properties
            this.Property(j => j.Description).HasMaxLength(3000).IsOptional();
            // This is not length-capped here, so its 75-character limit comes from the model's
            // StringLength.
            this.Property(j => j.JobRoleIdentifier).IsOptional();
            this.Property(j => j.Updated).IsOptional();
            this.Property(j => j.Updater).IsOptional();
            // This repeats the model's StringLength(75). Fluent settings win over annotations, so
            // change both together.
            this.Property(j => j.Name).HasMaxLength(75);
        }
    }
}
