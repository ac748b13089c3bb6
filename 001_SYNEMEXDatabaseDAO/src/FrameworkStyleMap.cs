/*
 * Entity Framework configuration for FrameworkStyle: a database-generated key plus a required font
 * family and font size. No relationships or length limits are set here.
 */
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO
{
    public class FrameworkStyleMap : EntityTypeConfiguration<FrameworkStyle>
    {
        public FrameworkStyleMap()
        {
            // Primary Key
            HasKey(t => t.Id);

            // Table & Column Mappings
            Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            Property(t => t.FontFamily).IsRequired();
            Property(t => t.FontSize).IsRequired();
        }
    }
}
