/*
 * Reshapes dbo.ef_OrganisationPlacement: Up adds three text columns and two boolean columns, then
 * removes Email. Down reverses each step in the opposite order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class placementmetnew : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_OrganisationPlacement", "Contact", c => c.String());
            // c.Boolean() without arguments gives a nullable bit, so existing placements hold null
            // rather than false.
            AddColumn("dbo.ef_OrganisationPlacement", "Editable", c => c.Boolean());
            AddColumn("dbo.ef_OrganisationPlacement", "SimulatedPractice", c => c.Boolean());
            AddColumn("dbo.ef_OrganisationPlacement", "PlacementAreaId", c => c.String());
            AddColumn("dbo.ef_OrganisationPlacement", "SystemAreaId", c => c.String());
            // The Email values are gone once Up has run.
            DropColumn("dbo.ef_OrganisationPlacement", "Email");
        }
        
        public override void Down()
        {
            // Email comes back as an empty nullable column, and the addresses removed by Up are
            // not restored.
            AddColumn("dbo.ef_OrganisationPlacement", "Email", c => c.String());
            DropColumn("dbo.ef_OrganisationPlacement", "SystemAreaId");
            DropColumn("dbo.ef_OrganisationPlacement", "PlacementAreaId");
            DropColumn("dbo.ef_OrganisationPlacement", "SimulatedPractice");
            DropColumn("dbo.ef_OrganisationPlacement", "Editable");
            DropColumn("dbo.ef_OrganisationPlacement", "Contact");
        }
    }
}
