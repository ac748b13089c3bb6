/*
 * Configures OrganisationAdministrator as a link between an organisation and a user, under a
 * three-part key, with both relationships required.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Organisations.Mapping
{
    public class OrganisationAdministratorMap : EntityTypeConfiguration<OrganisationAdministrator>
    {
        public OrganisationAdministratorMap()
        {
            // Primary Key
            this.HasKey(t => new { t.Id, t.OrganisationId, t.UserId });

            // Relationships
            this.HasRequired(t => t.Organisation).WithMany(t => t.Administrators).HasForeignKey(t => t.OrganisationId);
            // WithMany() has no argument, so users carry no navigation back to their administrator
            // rows.
            this.HasRequired(t => t.User).WithMany().HasForeignKey(t => t.UserId);
        }
    }
}
