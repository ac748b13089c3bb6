/*
 * Configures the TranslatedResponse entity so that Id is its primary key and its value is
 * generated by the database when a row is inserted.
 */
using SYNEMEX.Database.DAO.Components.Assessment.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Assessment.Models.Mapping
{
    public class TranslatedResponseMap : EntityTypeConfiguration<TranslatedResponse>
    {
        public TranslatedResponseMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
