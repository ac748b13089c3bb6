/*
 * Entity Framework migration that adds nullable ResourceId and Url columns to Competencies and
 * drops them on Down.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UrlANDResourceId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Competencies", "ResourceId", c => c.Guid());
            // No maxLength is given, so Url has no length limit set here.
            AddColumn("dbo.Competencies", "Url", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Competencies", "Url");
            DropColumn("dbo.Competencies", "ResourceId");
        }
    }
}
