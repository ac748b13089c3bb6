namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddPublicField : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.FrameworkTemplates", "Public", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.FrameworkTemplates", "Public");
        }
    }
}
