/*
 * Entity Framework configuration for OrganisationInstance whose key joins Id, OrganisationId and
 * InstanceId; unlike most keys here, Id is not marked database-generated.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Organisations.Models.Mapping
{
    public class OrganisationInstanceMap : EntityTypeConfiguration<OrganisationInstance>
    {
        public OrganisationInstanceMap()
        {
            // Primary Key
            this.HasKey(t => new { t.Id, t.OrganisationId, t.InstanceId });
        }
    }
}
