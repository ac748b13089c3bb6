/*
 * Adds a string IconUrl column to dbo.ef_OrganisationBranding on upgrade, and removes it, with any
 * stored values, on downgrade.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_IconUrl_To_Organisation_Branding : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_OrganisationBranding", "IconUrl", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_OrganisationBranding", "IconUrl");
        }
    }
}
