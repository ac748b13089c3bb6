/*
 * Makes ef_Category.Id an identity Guid and caps Name at 256 characters, rebuilding the key and
 * the ef_AssessmentCategory foreign key around the change; Down restores both columns.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class categoryupdate : DbMigration
    {
        public override void Up()
        {
            // The foreign key refers to the primary key, so it goes first, and the key goes before
            // Id is altered; both return afterwards in reverse order.
            DropForeignKey("dbo.ef_AssessmentCategory", "CategoryId", "dbo.ef_Category");
            DropPrimaryKey("dbo.ef_Category");
            AlterColumn("dbo.ef_Category", "Id", c => c.Guid(nullable: false, identity: true));
            // This fails if any stored name is longer than 256 characters.
            AlterColumn("dbo.ef_Category", "Name", c => c.String(maxLength: 256));
            AddPrimaryKey("dbo.ef_Category", "Id");
            AddForeignKey("dbo.ef_AssessmentCategory", "CategoryId", "dbo.ef_Category", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_AssessmentCategory", "CategoryId", "dbo.ef_Category");
            DropPrimaryKey("dbo.ef_Category");
            AlterColumn("dbo.ef_Category", "Name", c => c.String());
            AlterColumn("dbo.ef_Category", "Id", c => c.Guid(nullable: false));
            AddPrimaryKey("dbo.ef_Category", "Id");
            AddForeignKey("dbo.ef_AssessmentCategory", "CategoryId", "dbo.ef_Category", "Id");
        }
    }
}
