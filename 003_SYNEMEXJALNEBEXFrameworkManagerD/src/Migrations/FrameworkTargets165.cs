namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.0.2-21211")]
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
