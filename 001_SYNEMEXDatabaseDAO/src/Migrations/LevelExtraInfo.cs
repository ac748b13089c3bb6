/*
 * Adds two free-text columns, IntroductionText and ExternalUrl, to dbo.ef_mu_Level on upgrade and
 * drops both on downgrade.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class LevelExtraInfo : DbMigration
    {
        public override void Up()
        {
            // These are unbounded, nullable string columns, so existing levels start with null.
            AddColumn("dbo.ef_mu_Level", "IntroductionText", c => c.String());
            AddColumn("dbo.ef_mu_Level", "ExternalUrl", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_mu_Level", "ExternalUrl");
            DropColumn("dbo.ef_mu_Level", "IntroductionText");
        }
    }
}
