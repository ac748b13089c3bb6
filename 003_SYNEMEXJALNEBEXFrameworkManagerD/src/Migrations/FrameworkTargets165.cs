namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class FrameworkTargets165 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.FrameworkTemplates", "MinTarget", c => c.Int());
            AddColumn("dbo.FrameworkTemplates", "MaxTarget", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.FrameworkTemplates", "MaxTarget");
            DropColumn("dbo.FrameworkTemplates", "MinTarget");
        }
    }
}
