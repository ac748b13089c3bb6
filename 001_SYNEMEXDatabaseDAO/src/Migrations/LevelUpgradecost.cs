/*
 * Adds a required integer UpgradeCost column to dbo.ef_mu_Level on upgrade and drops it again on
 * downgrade.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class LevelUpgradecost : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_mu_Level", "UpgradeCost", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_mu_Level", "UpgradeCost");
        }
    }
}
