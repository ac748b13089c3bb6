/*
 * Entity Framework configuration for Telephone: a database-generated Id key and a Number column
 * capped at 100 characters; Number is not marked required, so it may be null.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Telephones.Models.Mapping
{
    public class TelephoneMap : EntityTypeConfiguration<Telephone>
    {
        public TelephoneMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Properties
            this.Property(t => t.Number).HasMaxLength(100);
        }
    }
}
