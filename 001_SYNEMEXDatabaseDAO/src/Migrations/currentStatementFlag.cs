/*
 * Creates dbo.ef_FeedbackStatement and dbo.ef_Statement from scratch, with ef_Statement now
 * carrying a non-null IsCurrent flag; by migration Id it runs after the migration that drops both
 * tables.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class currentStatementFlag : DbMigration
    {
        public override void Up()
        {
            // Id is both the primary key and a foreign key to ef_Statement.Id, so each statement
            // can have at most one feedback row.
            CreateTable(
                "dbo.ef_FeedbackStatement",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Order = c.Int(nullable: false),
                        Content = c.String(maxLength: 250),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Statement", t => t.Id)
                .Index(t => t.Id);
            
            CreateTable(
                "dbo.ef_Statement",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        IsCurrent = c.Boolean(nullable: false),
                        Order = c.Int(nullable: false),
                        Content = c.String(maxLength: 250),
                        SessionId = c.String(maxLength: 50),
                    })
                .PrimaryKey(t => t.Id);
        }
        
        public override void Down()
        {
            // The foreign key goes first; after that, the two tables can be dropped in either
            // order.
            DropForeignKey("dbo.ef_FeedbackStatement", "Id", "dbo.ef_Statement");
            DropIndex("dbo.ef_FeedbackStatement", new[] { "Id" });
            DropTable("dbo.ef_Statement");
            DropTable("dbo.ef_FeedbackStatement");
        }
    }
}
