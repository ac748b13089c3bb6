/*
 * Keys OrganisationAttributes on AttributeId and OrganisationId together, so an attribute can be
 * linked to a given organisation at most once.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.UserAttributes.Models.Mapping
{
    public class OrganisationAttributesMap : EntityTypeConfiguration<OrganisationAttributes>
    {
        public OrganisationAttributesMap()
        {
            // Primary Key
            this.HasKey(t => new { t.AttributeId, t.OrganisationId });
        }
    }
}
