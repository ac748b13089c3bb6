/*
 * Tells Entity Framework how to store links between an organisation and a marking scheme, keyed on
 * three columns and tied to one required Organisation.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

using SYNEMEX.Database.DAO.Models.Organisations;

namespace SYNEMEX.Database.DAO.Components.Organisations.Models.Mapping
{
    public class OrganisationMarkingSchemeMap : EntityTypeConfiguration<OrganisationMarkingScheme>
    {
        public OrganisationMarkingSchemeMap()
        {
            // Primary Key
            HasKey(t => new { t.Id, t.OrganisationId, t.MarkingSchemeId });

            // The database fills Id on insert; the caller sets OrganisationId and MarkingSchemeId.
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Associations
            HasRequired(t => t.Organisation).WithMany(t => t.MarkingSchemes).HasForeignKey(t => t.OrganisationId);
        }
    }
}
