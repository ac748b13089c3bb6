using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Integrations.Models.Mappings
{
    /// <inheritdoc />
    public class IntegrationMap : EntityTypeConfiguration<Integration>
    {
        /// <inheritdoc />
        public IntegrationMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
