/*
 * Entity Framework configuration for Attributes: Id is the primary key and the database generates
 * it, so any Id set before insert is not sent.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.UserAttributes.Models.Mapping
{
    public class AttributesMap : EntityTypeConfiguration<Attributes>
    {
        public AttributesMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
