/*
 * Entity Framework configuration that makes Id the primary key of ResponseProcessed.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Components.ResponsesData.Models;

namespace SYNEMEX.Database.DAO.Components.ResponsesData.Mappings
{
    public class ResponseProcessedMap : EntityTypeConfiguration<ResponseProcessed>
    {
        public ResponseProcessedMap()
        {
            HasKey(t => t.Id);
            // Repeats the Identity attribute on ResponseProcessed.Id; if the two ever differ, this
            // fluent setting takes precedence.
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
