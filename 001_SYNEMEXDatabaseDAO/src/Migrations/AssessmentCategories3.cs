/*
 * Stops the database from generating the category Id and turns Name into an unbounded nullable
 * string, while Down restores identity and the required 256-character Name.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AssessmentCategories3 : DbMigration
    {
        public override void Up()
        {
            // Id is both the primary key and the foreign key target, so the foreign key and the
            // primary key must be dropped before the column changes and then re-added.
            DropForeignKey("dbo.ef_AssessmentCategory", "CategoryId", "dbo.ef_Category");
            DropPrimaryKey("dbo.ef_Category");
            AlterColumn("dbo.ef_Category", "Id", c => c.Guid(nullable: false));
            AlterColumn("dbo.ef_Category", "Name", c => c.String());
            AddPrimaryKey("dbo.ef_Category", "Id");
            AddForeignKey("dbo.ef_AssessmentCategory", "CategoryId", "dbo.ef_Category", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_AssessmentCategory", "CategoryId", "dbo.ef_Category");
            DropPrimaryKey("dbo.ef_Category");
            AlterColumn("dbo.ef_Category", "Name", c => c.String(nullable: false, maxLength: 256));
            AlterColumn("dbo.ef_Category", "Id", c => c.Guid(nullable: false, identity: true));
            AddPrimaryKey("dbo.ef_Category", "Id");
            AddForeignKey("dbo.ef_AssessmentCategory", "CategoryId", "dbo.ef_Category", "Id");
        }
    }
}
