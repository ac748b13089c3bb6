namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class FrameworkType : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.FrameworkTemplates", "Type", c => c.Int());
            AddColumn("dbo.FrameworkTemplates", "TypeId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.FrameworkTemplates", "TypeId");
            DropColumn("dbo.FrameworkTemplates", "Type");
        }
    }
}
