/*
 * Configures DisplayNames keyed on Id. No database-generated option is set here.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.AccountSettings.Mapping
{
    public class DisplayNamesMap : EntityTypeConfiguration<Models.DisplayNames>
    {
        public DisplayNamesMap()
        {
            this.HasKey(t => new { t.Id });
        }

    }
}
