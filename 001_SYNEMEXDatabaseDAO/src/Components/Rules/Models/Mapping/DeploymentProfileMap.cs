/*
 * Maps DeploymentProfile to a single key column, Id, whose value the database generates; its
 * assessments and groups are linked from their own maps.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Rules.Models.Mapping
{
    public class DeploymentProfileMap : EntityTypeConfiguration<DeploymentProfile>
    {
        public DeploymentProfileMap()
        {
            HasKey(t => t.Id);


            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
