/*
 * Configures IntegrationUserSystem with a database-generated Id key. UserId, System and Active
 * stay required, and SystemUserId stays optional, purely by convention, since no property rules
 * are set here.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Integrations.Models.Mappings
{
    public class IntegrationUserSystemMap : EntityTypeConfiguration<IntegrationUserSystem>
    {
        public IntegrationUserSystemMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
