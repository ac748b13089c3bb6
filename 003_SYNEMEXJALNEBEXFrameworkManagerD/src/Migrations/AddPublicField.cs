namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.0.2-21211")]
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
