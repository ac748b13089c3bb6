/*
 * Maps PrivilegeDeploymentProfile to a key of one identity column, with no associations or column
 * limits set here.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Organisations.Models.Mapping
{
    public class PrivilegeDeploymentProfileMap : EntityTypeConfiguration<PrivilegeDeploymentProfile>
    {
        public PrivilegeDeploymentProfileMap()
        {
            // Primary Key
            HasKey(t => new { t.Id });

            // Entity Framework reads the generated Id back from the database when the row is
            // saved.
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
