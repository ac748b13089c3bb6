/*
 * Maps PreviewDataToken, whose class names the PreviewDataTokens table, with its Guid Id as key
 * and marked for the database to generate on insert.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.EmailGeneration.Models.Mappings
{
    public class PreviewDataTokenMap : EntityTypeConfiguration<PreviewDataToken>
    {
        public PreviewDataTokenMap()
        {
            // Primary Key
            this.HasKey(e => e.Id);

            this.Property(e => e.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
