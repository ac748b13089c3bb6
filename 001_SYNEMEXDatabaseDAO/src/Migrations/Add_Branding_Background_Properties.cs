/*
 * Adds BackgroundColour and BackgroundUrl string columns to dbo.ef_OrganisationBranding when the
 * migration is applied, and drops them when it is reverted.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Branding_Background_Properties : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_OrganisationBranding", "BackgroundColour", c => c.String());
            AddColumn("dbo.ef_OrganisationBranding", "BackgroundUrl", c => c.String());
        }
        
        public override void Down()
        {
            // Drops the columns in the reverse of the order Up added them, so Down undoes Up step
            // by step.
            DropColumn("dbo.ef_OrganisationBranding", "BackgroundUrl");
            DropColumn("dbo.ef_OrganisationBranding", "BackgroundColour");
        }
    }
}
