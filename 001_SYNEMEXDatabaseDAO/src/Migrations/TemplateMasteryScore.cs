/*
 * Adds a nullable single-precision MasteryScore column to assessment templates, which Down drops
 * along with its data.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class TemplateMasteryScore : DbMigration
    {
        public override void Up()
        {
            // Because the column is nullable, existing rows get null and no default value is
            // needed.
            AddColumn("dbo.tbl_assessmentTemplates", "MasteryScore", c => c.Single());
        }
        
        public override void Down()
        {
            DropColumn("dbo.tbl_assessmentTemplates", "MasteryScore");
        }
    }
}
