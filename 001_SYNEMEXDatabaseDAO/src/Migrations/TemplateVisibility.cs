/*
 * Entity Framework migration that adds two non-nullable integer columns, Roles and Organisation,
 * to dbo.ef_PrintTemplate.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class TemplateVisibility : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_PrintTemplate", "Roles", c => c.Int(nullable: false));
            AddColumn("dbo.ef_PrintTemplate", "Organisation", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            // Down drops the columns in the reverse order of Up, so a rollback mirrors the upgrade
            // step by step.
            DropColumn("dbo.ef_PrintTemplate", "Organisation");
            DropColumn("dbo.ef_PrintTemplate", "Roles");
        }
    }
}
