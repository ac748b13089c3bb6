/*
 * Adds the dbo.ef_Statement table, ties dbo.ef_FeedbackStatement to it by a shared Id, and drops
 * the feedback table's Statement and Identifier columns; Down reverses these steps in the opposite
 * order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class create_statements : DbMigration
    {
        public override void Up()
        {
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
            
            // The index and foreign key make each feedback row's Id reference a statement's Id, so
            // ef_Statement has to be created before this point.
            CreateIndex("dbo.ef_FeedbackStatement", "Id");
            AddForeignKey("dbo.ef_FeedbackStatement", "Id", "dbo.ef_Statement", "Id");
            DropColumn("dbo.ef_FeedbackStatement", "Statement");
            DropColumn("dbo.ef_FeedbackStatement", "Identifier");
        }
        
        public override void Down()
        {
            // The re-added columns come back empty; the values that Up dropped are lost.
            AddColumn("dbo.ef_FeedbackStatement", "Identifier", c => c.String(maxLength: 50));
            AddColumn("dbo.ef_FeedbackStatement", "Statement", c => c.String(maxLength: 250));
            // Dropped before ef_Statement, which cannot be removed while it is still referenced.
            DropForeignKey("dbo.ef_FeedbackStatement", "Id", "dbo.ef_Statement");
            DropIndex("dbo.ef_FeedbackStatement", new[] { "Id" });
            DropTable("dbo.ef_Statement");
        }
    }
}
