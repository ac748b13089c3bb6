/*
 * Entity Framework migration that adds a required Boolean Cpd column to FrameworkTemplates and
 * drops it on Down.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class FrameworkCPD : DbMigration
    {
        public override void Up()
        {
            // Non-nullable, so existing template rows must receive a value.
            AddColumn("dbo.FrameworkTemplates", "Cpd", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.FrameworkTemplates", "Cpd");
        }
    }
}
