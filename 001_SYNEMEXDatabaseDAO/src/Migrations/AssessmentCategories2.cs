/*
 * Creates the assessment-category and category tables, with each assessment-category row pointing
 * to one category through a required CategoryId foreign key; Down removes both tables again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AssessmentCategories2 : DbMigration
    {
        public override void Up()
        {
            // Id uses identity so the database supplies it, and CategoryId is indexed for the join
            // to ef_Category.
            CreateTable(
                "dbo.ef_AssessmentCategory",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Guid = c.Guid(nullable: false),
                        CategoryId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Category", t => t.CategoryId)
                .Index(t => t.CategoryId);
            
            // Name is required and limited to 256 characters, while OrderBy is required; every
            // other column is nullable.
            CreateTable(
                "dbo.ef_Category",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 256),
                        OrderBy = c.Int(nullable: false),
                        CreatedOn = c.DateTime(),
                        CreatedBy = c.Guid(),
                        LastUpdated = c.DateTime(),
                        LastUpdatedBy = c.Guid(),
                        SV = c.DateTime(),
                        SVBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // The foreign key and its index go before the tables, so that ef_Category can be
            // dropped without a constraint still referencing it.
            DropForeignKey("dbo.ef_AssessmentCategory", "CategoryId", "dbo.ef_Category");
            DropIndex("dbo.ef_AssessmentCategory", new[] { "CategoryId" });
            DropTable("dbo.ef_Category");
            DropTable("dbo.ef_AssessmentCategory");
        }
    }
}
