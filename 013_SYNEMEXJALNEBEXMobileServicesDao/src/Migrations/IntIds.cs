/*
 * Migration that adds a required integer TargetInt column to dbo.ReleaseCriterians on upgrade and
 * drops it on downgrade.
 */
namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class IntIds : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ReleaseCriterians", "TargetInt", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ReleaseCriterians", "TargetInt");
        }
    }
}
