/*
 * Entity Framework configuration for PrintTemplate: a database-generated Id key and a many-to-many
 * link to FormatRule stored in a separate join table.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Components.PrintTemplates.Models;

namespace SYNEMEX.Database.DAO.Components.PrintTemplates.Mappings
{
    public class PrintTemplateMap : EntityTypeConfiguration<PrintTemplate>
    {
        public PrintTemplateMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            // The database fills Id on insert.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // A template uses many format rules and a rule serves many templates (AddPrintTemplates).
            this.HasMany(t => t.FormatRules).WithMany(t => t.PrintTemplates).Map(m =>
                {
                    // Each link is one row in this join table; neither entity has a class for it.
                    m.ToTable("PrintTemplateFormatRules");
                    // Holds the PrintTemplate key of a link.
                    m.MapLeftKey("PrintTemplate_Id");
                    // Holds the FormatRule key of a link.
                    m.MapRightKey("FormatRule_Id");
                });
        }
    }
}
