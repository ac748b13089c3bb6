/*
 * JobRoleUserMap configures JobRoleUser for EF. It sets a database-generated nullable Guid key and
 * makes the JobRoleId and UserId columns required.
 */
using SYNEMEX.Database.DAO.Components.Assessment.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.JobRoles.Models.Mappings
{
    public class JobRoleUserMap : EntityTypeConfiguration<JobRoleUser>
    {
        public JobRoleUserMap()
        {
            this.HasKey(j => j.Id);

            // Identity
            this.Property(j => j.Id)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // properties
            this.Property(j => j.JobRoleId).IsRequired();
            // Both ids are non-nullable Guids, so IsRequired matches the non-null columns the
            // convention already produces.
            this.Property(j => j.UserId).IsRequired();
        }
    }
}
