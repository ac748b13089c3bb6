/*
 * Entity Framework mapping for OrganisationUrl: the URL string is the primary key, limited to 255
 * characters, and each URL must belong to one Organisation.
 */
using System.Data.Entity.ModelConfiguration;

using SYNEMEX.Database.DAO.Models.Organisations;



namespace SYNEMEX.Database.DAO.Components.Organisations.Models.Mapping {
    public class OrganisationUrlMap : EntityTypeConfiguration<OrganisationUrl> {
        public OrganisationUrlMap() {
            // Because the URL is the key, one URL can be stored only once across all
            // organisations.
            this.HasKey( t => t.Url );
            this.Property( t => t.Url ).HasMaxLength( 255 );
            this.HasRequired( t => t.Organisation ).WithMany( t => t.Urls ).HasForeignKey( t => t.OrganisationId );
        }
    }
}
