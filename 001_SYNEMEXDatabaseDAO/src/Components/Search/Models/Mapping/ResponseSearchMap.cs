/*
 * Configures ResponseSearch with Id as its only key column, generated by the database; its
 * responses are linked from ResponseSearchResponsesMap.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Search.Models.Mapping
{
    public class ResponseSearchMap : EntityTypeConfiguration<ResponseSearch>
    {
        public ResponseSearchMap()
        {
            HasKey(t => t.Id);

            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
