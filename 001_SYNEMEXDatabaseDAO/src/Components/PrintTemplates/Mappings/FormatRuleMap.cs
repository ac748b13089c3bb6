/*
 * Entity Framework configuration for FormatRule, which makes Id its primary key and lets the
 * database fill it.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Components.PrintTemplates.Models;

namespace SYNEMEX.Database.DAO.Components.PrintTemplates.Mappings
{
    public class FormatRuleMap : EntityTypeConfiguration<FormatRule>
    {
        public FormatRuleMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            // Entity Framework reads back the Id the database generates on insert.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
