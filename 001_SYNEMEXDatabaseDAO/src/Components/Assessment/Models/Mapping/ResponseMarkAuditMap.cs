/*
 * Entity Framework configuration for ResponseMarkAudit. It keys the entity on Id and has the
 * database generate each Id on insert, which EF then reads back into the entity.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Assessment.Models.Mapping
{
    public class ResponseMarkAuditMap : EntityTypeConfiguration<ResponseMarkAudit>
    {
        public ResponseMarkAuditMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
