/*
 * Maps EmailTemplateType for Entity Framework 6 with Id as primary key, generated by the database,
 * so its value is known only after saving.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.EmailGeneration.Models.Mappings
{
    public class EmailTemplateTypeMap : EntityTypeConfiguration<EmailTemplateType>
    {
        public EmailTemplateTypeMap()
        {
            // Primary Key
            this.HasKey(e => e.Id);

            this.Property(e => e.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
