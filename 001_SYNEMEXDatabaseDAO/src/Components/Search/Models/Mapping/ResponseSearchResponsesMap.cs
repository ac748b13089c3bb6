/*
 * Configures ResponseSearchResponses with a composite key of Id and ResponseSearchId, and a
 * required link to its parent ResponseSearch.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Search.Models.Mapping
{
    public class ResponseSearchResponsesMap : EntityTypeConfiguration<ResponseSearchResponses>
    {
        public ResponseSearchResponsesMap()
        {
            HasKey(t => new {t.Id, t.ResponseSearchId});

            // Every row must name a search; ResponseSearch.ResponseSearchResponses collects them
            // from the other side.
            HasRequired(t => t.ResponseSearch).WithMany(t => t.ResponseSearchResponses).HasForeignKey(t => t.ResponseSearchId);

            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
