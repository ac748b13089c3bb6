/*
 * Maps links between an organisation and a task record, keyed on three columns, with each record
 * required to belong to one Organisation listed in its TaskRecords.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

using SYNEMEX.Database.DAO.Models.Organisations;

namespace SYNEMEX.Database.DAO.Components.Organisations.Models.Mapping
{
    public class OrganisationTaskRecordMap : EntityTypeConfiguration<OrganisationTaskRecord>
    {
        public OrganisationTaskRecordMap()
        {
            // Primary Key
            HasKey(t => new { t.Id, t.OrganisationId, t.TaskRecordId });

            // The database assigns Id; new rows need OrganisationId and TaskRecordId set.
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Associations
            HasRequired(t => t.Organisation).WithMany(t => t.TaskRecords).HasForeignKey(t => t.OrganisationId);
        }
    }
}
