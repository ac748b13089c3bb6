/*
 * Extends dbo.ef_OrganisationPlacement with six text columns: two telephone numbers, an info pack,
 * and a nominated person's name, email and designation. Down removes the same six.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class placementextensions : DbMigration
    {
        public override void Up()
        {
            // c.String() with no arguments creates nullable text, so existing placements stay
            // valid and read null in each new column.
            AddColumn("dbo.ef_OrganisationPlacement", "ResusTelephone", c => c.String());
            AddColumn("dbo.ef_OrganisationPlacement", "FireTelephone", c => c.String());
            AddColumn("dbo.ef_OrganisationPlacement", "InfoPack", c => c.String());
            AddColumn("dbo.ef_OrganisationPlacement", "NominatedName", c => c.String());
            AddColumn("dbo.ef_OrganisationPlacement", "NominatedEmail", c => c.String());
            AddColumn("dbo.ef_OrganisationPlacement", "NominatedDesignation", c => c.String());
        }
        
        public override void Down()
        {
            // Columns are dropped in the reverse order of Up, and any values written to them are
            // lost.
            DropColumn("dbo.ef_OrganisationPlacement", "NominatedDesignation");
            DropColumn("dbo.ef_OrganisationPlacement", "NominatedEmail");
            DropColumn("dbo.ef_OrganisationPlacement", "NominatedName");
            DropColumn("dbo.ef_OrganisationPlacement", "InfoPack");
            DropColumn("dbo.ef_OrganisationPlacement", "FireTelephone");
            DropColumn("dbo.ef_OrganisationPlacement", "ResusTelephone");
        }
    }
}
