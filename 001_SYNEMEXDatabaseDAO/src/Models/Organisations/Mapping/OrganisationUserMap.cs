/*
 * Configures OrganisationUser as the link between organisations and users: a three-part key and
 * required relationships that appear as Users on the organisation and Organisations on the user.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Organisations.Mapping
{
    public class OrganisationUserMap : EntityTypeConfiguration<OrganisationUser>
    {
        public OrganisationUserMap()
        {
            // Primary Key
            this.HasKey(t => new { t.Id, t.OrganisationId, t.UserId });

            // Relationships
            this.HasRequired(t => t.Organisation).WithMany(t => t.Users).HasForeignKey(t => t.OrganisationId);
            this.HasRequired(t => t.User).WithMany(t => t.Organisations).HasForeignKey(t => t.UserId);
        }
    }
}
