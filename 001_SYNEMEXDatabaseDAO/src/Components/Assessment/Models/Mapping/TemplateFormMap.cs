/*
 * Entity Framework mapping that keys TemplateForm on Id alone and has the database, not the
 * caller, generate that Id when a row is inserted.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Assessment.Models.Mapping
{
    public class TemplateFormMap : EntityTypeConfiguration<TemplateForm>
    {
        public TemplateFormMap()
        {
            HasKey(t => new { t.Id });
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }

}
