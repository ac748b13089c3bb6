namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ExtraMetaTags : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.FrameworkTemplates", "MetaLabel3", c => c.String(maxLength: 50));
            AddColumn("dbo.FrameworkTemplates", "MetaValue3", c => c.String(maxLength: 50));
            AddColumn("dbo.FrameworkTemplates", "MetaLabel4", c => c.String(maxLength: 50));
            AddColumn("dbo.FrameworkTemplates", "MetaValue4", c => c.String(maxLength: 50));
            AddColumn("dbo.FrameworkTemplates", "MetaLabel5", c => c.String(maxLength: 50));
            AddColumn("dbo.FrameworkTemplates", "MetaValue5", c => c.String(maxLength: 50));
        }
        
        public override void Down()
        {
            DropColumn("dbo.FrameworkTemplates", "MetaValue5");
            DropColumn("dbo.FrameworkTemplates", "MetaLabel5");
            DropColumn("dbo.FrameworkTemplates", "MetaValue4");
            DropColumn("dbo.FrameworkTemplates", "MetaLabel4");
            DropColumn("dbo.FrameworkTemplates", "MetaValue3");
            DropColumn("dbo.FrameworkTemplates", "MetaLabel3");
        }
    }
}
