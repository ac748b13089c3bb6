/*
 * Tells Entity Framework that AssessmentTemplateScoringBand uses Id as its primary key and that
 * the database, not the caller, supplies that Guid when a row is inserted.
 */
using SYNEMEX.Database.DAO.Components.Assessment.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Assessment.Models.Mapping
{
    public class AssessmentTemplateScoringBandMap : EntityTypeConfiguration<AssessmentTemplateScoringBand>
    {
        public AssessmentTemplateScoringBandMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
