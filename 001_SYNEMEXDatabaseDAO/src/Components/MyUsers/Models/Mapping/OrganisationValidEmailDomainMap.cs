/*
 * Entity Framework configuration for OrganisationValidEmailDomain whose key joins Id,
 * OrganisationId and EmailDomain, so rows are unique only as that triple, with EmailDomain capped
 * at 128 characters.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Models.MyUsers;

namespace SYNEMEX.Database.DAO.Components.MyUsers.Models.Mapping
{
    public class OrganisationValidEmailDomainMap : EntityTypeConfiguration<OrganisationValidEmailDomain>
    {
        public OrganisationValidEmailDomainMap()
        {
            // Primary Key
            this.HasKey(t => new { t.Id, t.OrganisationId, t.EmailDomain });

            // Properties
            this.Property(t => t.EmailDomain).HasMaxLength(128);
        }
    }
}
