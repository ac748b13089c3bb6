/*
 * Maps links between an organisation and a task class with a three-part key, where OrganisationId
 * is both a key part and the foreign key.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Models.Organisations;

namespace SYNEMEX.Database.DAO.Components.Organisations.Models.Mapping
{
    public class OrganisationTaskClassMap : EntityTypeConfiguration<OrganisationTaskClass>
    {
        public OrganisationTaskClassMap()
        {
            // Primary Key
            HasKey(t => new { t.Id, t.OrganisationId, t.TaskClassId });

            // A row is identified by Id, OrganisationId and TaskClassId together, not by Id alone.
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Associations
            HasRequired(t => t.Organisation).WithMany(t => t.TaskClasses).HasForeignKey(t => t.OrganisationId);
        }
    }
}
