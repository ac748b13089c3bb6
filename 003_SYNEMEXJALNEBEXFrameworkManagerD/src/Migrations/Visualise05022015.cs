/*
 * Entity Framework migration that adds a required Boolean Visualise column to FrameworkTemplates
 * and drops it on Down.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Visualise05022015 : DbMigration
    {
        public override void Up()
        {
            // Non-nullable, so existing templates must receive a value.
            AddColumn("dbo.FrameworkTemplates", "Visualise", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.FrameworkTemplates", "Visualise");
        }
    }
}
