/*
 * Switches ef_LtiUserConnection.OrgConnectionId from a string to a required Guid, and back again
 * on Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Change_OrgConnectionId_To_Guid_onLtiUserConnection : DbMigration
    {
        public override void Up()
        {
            // Every existing row must hold a non-null, Guid-shaped value, or the alteration fails.
            AlterColumn("dbo.ef_LtiUserConnection", "OrgConnectionId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.ef_LtiUserConnection", "OrgConnectionId", c => c.String());
        }
    }
}
