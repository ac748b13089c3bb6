namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class OriginalFramework : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.FrameworkTemplates", "OriginalFramework", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.FrameworkTemplates", "OriginalFramework");
        }
    }
}
