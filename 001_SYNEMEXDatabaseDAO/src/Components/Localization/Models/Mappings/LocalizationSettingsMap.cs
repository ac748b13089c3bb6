/*
 * LocalizationSettingsMap sets only the key of LocalizationSettings, as a database-generated Id.
 * The table name and every other column come from EF conventions or from attributes on the model.
 */
using SYNEMEX.Database.DAO.Components.Localization.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Localization.Models.Mappings
{
    public class LocalizationSettingsMap : EntityTypeConfiguration<LocalizationSettings>
    {
        public LocalizationSettingsMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Identity
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }

    }
}
