/*
 * Sets only the key and database-generated Id for IntegrationAssessment. Every other column
 * follows Entity Framework conventions, so nullable properties become optional columns and value
 * types become required ones.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Integrations.Models.Mappings
{
    public class IntegrationAssessmentMap: EntityTypeConfiguration<IntegrationAssessment>
    {
        public IntegrationAssessmentMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
