/*
 * Removes dbo.ef_FeedbackStatement and dbo.ef_Statement along with all their rows; Down rebuilds
 * both tables, empty, in the shape the create_statements migration left them.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class wrong_place_for_gmc_code_soremoving : DbMigration
    {
        public override void Up()
        {
            // The foreign key and its index must be removed before either table is dropped.
            DropForeignKey("dbo.ef_FeedbackStatement", "Id", "dbo.ef_Statement");
            DropIndex("dbo.ef_FeedbackStatement", new[] { "Id" });
            DropTable("dbo.ef_FeedbackStatement");
            DropTable("dbo.ef_Statement");
        }
        
        public override void Down()
        {
            // ef_Statement is created first so that the foreign key added below has its target.
            CreateTable(
                "dbo.ef_Statement",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Order = c.Int(nullable: false),
                        Content = c.String(maxLength: 250),
                        SessionId = c.String(maxLength: 50),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.ef_FeedbackStatement",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Order = c.Int(nullable: false),
                        Content = c.String(maxLength: 250),
                    })
                .PrimaryKey(t => t.Id);
            
            // The index and key are added separately, after both tables exist, the same way
            // create_statements linked them.
            CreateIndex("dbo.ef_FeedbackStatement", "Id");
            AddForeignKey("dbo.ef_FeedbackStatement", "Id", "dbo.ef_Statement", "Id");
        }
    }
}
