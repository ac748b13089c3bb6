/*
 * Entity Framework configuration for FrameworkDefault, with a database-generated key, a required
 * level and text limited to 800 characters.
 */
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO
{
    public class FrameworkDefaultMap : EntityTypeConfiguration<FrameworkDefault>
    {
        public FrameworkDefaultMap()
        {
            // Primary Key
            HasKey(t => t.Id);

            // Table & Column Mappings
            Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            Property(t => t.Level).IsRequired();
            // Text has no IsRequired, so a row may be saved with null text.
            Property(t => t.Text).HasMaxLength(800);

        }
    }
}
