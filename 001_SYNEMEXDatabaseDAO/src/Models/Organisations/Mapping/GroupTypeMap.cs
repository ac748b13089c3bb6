/*
 * Entity Framework configuration for GroupType: a database-generated Id key and a Name of at most
 * 256 characters that is not marked required.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Organisations.Mapping
{
    public class GroupTypeMap : EntityTypeConfiguration<GroupType>
    {
        public GroupTypeMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Properties
            this.Property(t => t.Name).HasMaxLength(256);
        }
    }
}
