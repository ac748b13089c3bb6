/*
 * Entity Framework configuration for ObjectMetaData: a database-generated Id key and 256-character
 * limits on Name and Value.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.ObjectMetaData.Models.Mappings
{
    public class ObjectMetaDataMap : EntityTypeConfiguration<ObjectMetaData>
    {
        public ObjectMetaDataMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            // Identity: the database creates Id on insert and Entity Framework reads it back.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Properties
            this.Property(t => t.Name).HasMaxLength(256);
            // Name and Value share the 256-character limit.
            this.Property(t => t.Value).HasMaxLength(256);
        }
    }
}
