/*
 * Maps roles attached to a connection-organisation link; every role row must belong to one
 * ConnectionOrganisation and is listed in its Roles.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Connections.Models.Mapping
{
    public class ConnectionRoleMap : EntityTypeConfiguration<ConnectionRole>
    {
        public ConnectionRoleMap()
        {
            // Five-column key in which only Id is store-generated; the caller sets the other four
            // before saving.
            HasKey(t => new { t.Id, t.RoleId, t.ConnectionId, t.OrganisationId, t.ConnectionOrganisationId });
            HasRequired(t => t.ConnectionOrganisation).WithMany(t => t.Roles).HasForeignKey(t => new { t.ConnectionOrganisationId, t.OrganisationId, t.ConnectionId });
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
