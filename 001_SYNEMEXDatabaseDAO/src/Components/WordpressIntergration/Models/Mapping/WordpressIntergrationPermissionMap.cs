/*
 * Entity Framework mapping for WordpressIntergrationPermission that sets the key, required columns
 * and length limits that Entity Framework checks on save and uses when generating the schema.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.WordpressIntergration.Models.Mapping
{
    public class WordpressIntergrationPermissionMap : EntityTypeConfiguration<WordpressIntergrationPermission>
    {
        public WordpressIntergrationPermissionMap()
        {
            HasKey(t => t.Id);

            // The database assigns Id on insert.
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            Property(t => t.Name)
                .IsRequired()
                .HasMaxLength(255);

            // An optional Description maps to a nullable column.
            Property(t => t.Description).IsOptional();

            // TablePrefix and Permission share the 50-character limit; Name allows 255.
            Property(t => t.TablePrefix)
                .IsRequired()
                .HasMaxLength(50);

            Property(t => t.Permission)
                .IsRequired()
                .HasMaxLength(50);

            Property(t => t.BusinessRoleId).IsRequired();
        }
    }
}
