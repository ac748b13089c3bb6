/*
 * Maps the link between a Connection and an Organisation; each row needs both parents, and can be
 * reached from Connection.Organisations and from Organisation.Connections.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Connections.Models.Mapping
{
    public class ConnectionOrganisationMap : EntityTypeConfiguration<ConnectionOrganisation>
    {
        public ConnectionOrganisationMap()
        {
            // Only Id is store-generated, but both parent ids are also part of the key, so
            // ConnectionRole has to refer to all three columns.
            HasKey(t => new { t.Id, t.ConnectionId, t.OrganisationId });
            HasRequired(t => t.Connection).WithMany(t => t.Organisations).HasForeignKey(t => t.ConnectionId);
            HasRequired(t => t.Organisation).WithMany(t => t.Connections).HasForeignKey(t => t.OrganisationId);
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
