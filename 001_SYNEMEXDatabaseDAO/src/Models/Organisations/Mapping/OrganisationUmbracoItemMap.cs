/*
 * Maps links between an organisation and an UmbracoItem, keyed on three columns and tied to one
 * required Organisation whose UmbracoItems collection holds them.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Components.Organisations.Models;
using SYNEMEX.Database.DAO.Models.Organisations;

namespace SYNEMEX.Database.DAO.Models.Organisations.Mapping
{
    public class OrganisationUmbracoItemMap : EntityTypeConfiguration<OrganisationUmbracoItem>
    {
        public OrganisationUmbracoItemMap()
        {
            // Primary Key
            HasKey(t => new { t.Id, t.OrganisationId, t.UmbracoItemId });

            // Id is an identity column; OrganisationId and UmbracoItemId must be set before
            // saving.
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Associations
            HasRequired(t => t.Organisation).WithMany(t => t.UmbracoItems).HasForeignKey(t => t.OrganisationId);
        }
    }
}
