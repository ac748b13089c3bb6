/*
 * Turns ef_LtiOrganisationConnectionSyncHistory.Id into a store-generated Guid on Up, and back
 * into a plain required Guid on Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Update_LtiOrganisationSyncHistory_Map : DbMigration
    {
        public override void Up()
        {
            // The primary key must be removed before Id can be altered, and is re-added on the
            // same column afterwards.
            DropPrimaryKey("dbo.ef_LtiOrganisationConnectionSyncHistory");
            AlterColumn("dbo.ef_LtiOrganisationConnectionSyncHistory", "Id", c => c.Guid(nullable: false, identity: true));
            AddPrimaryKey("dbo.ef_LtiOrganisationConnectionSyncHistory", "Id");
        }
        
        public override void Down()
        {
            DropPrimaryKey("dbo.ef_LtiOrganisationConnectionSyncHistory");
            AlterColumn("dbo.ef_LtiOrganisationConnectionSyncHistory", "Id", c => c.Guid(nullable: false));
            AddPrimaryKey("dbo.ef_LtiOrganisationConnectionSyncHistory", "Id");
        }
    }
}
