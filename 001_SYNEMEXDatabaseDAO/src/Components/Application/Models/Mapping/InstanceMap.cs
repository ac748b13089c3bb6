/*
 * Entity Framework mapping for Instance, keyed on a database-generated Id.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using SYNEMEX.Database.DAO.Components.Application.Models;

namespace SYNEMEX.Database.DAO.Components.Application.Models.Mapping
{
    public class InstanceMap : EntityTypeConfiguration<Instance>
    {
        public InstanceMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            // EF omits Id from inserts and copies the database's value back into the entity.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
