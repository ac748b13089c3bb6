/*
 * Up creates dbo.ef_AllocatedAssessmentCategory, tying each row to a dbo.ef_Category row with a
 * Level; Down removes that table.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AllocatedAssessmentlInkToCategories : DbMigration
    {
        public override void Up()
        {
            // The database generates Id values, and CategoryId is non-null, indexed and must match
            // an existing category.
            CreateTable(
                "dbo.ef_AllocatedAssessmentCategory",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        CategoryId = c.Guid(nullable: false),
                        Level = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Category", t => t.CategoryId)
                .Index(t => t.CategoryId);
            
        }
        
        public override void Down()
        {
            // Removes the constraint and index before the table, reversing the order in which Up
            // created them.
            DropForeignKey("dbo.ef_AllocatedAssessmentCategory", "CategoryId", "dbo.ef_Category");
            DropIndex("dbo.ef_AllocatedAssessmentCategory", new[] { "CategoryId" });
            DropTable("dbo.ef_AllocatedAssessmentCategory");
        }
    }
}
