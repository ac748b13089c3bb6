/*
 * RequirementMap gives Requirement a database-generated Id. All other columns follow EF
 * conventions and the Requirements table attribute, including the JobRoleId foreign key for the
 * JobRole navigation.
 */
using SYNEMEX.Database.DAO.Components.Assessment.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.JobRoles.Models.Mappings
{
    public class RequirementMap : EntityTypeConfiguration<Requirement>
    {
        public RequirementMap()
        {
            this.HasKey(j => j.Id);

            // Identity
            this.Property(j => j.Id)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);
        }
    }
}
