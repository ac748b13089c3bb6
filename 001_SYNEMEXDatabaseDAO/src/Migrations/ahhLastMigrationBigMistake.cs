/*
 * Entity Framework migration that removes the ef_FeedbackStatement and ef_Statement tables on Up
 * and rebuilds their empty schema on Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ahhLastMigrationBigMistake : DbMigration
    {
        public override void Up()
        {
            // The foreign key and its index go before the tables, and the dependent table before
            // ef_Statement, since a table still referenced by a constraint cannot be dropped.
            DropForeignKey("dbo.ef_FeedbackStatement", "Id", "dbo.ef_Statement");
            DropIndex("dbo.ef_FeedbackStatement", new[] { "Id" });
            DropTable("dbo.ef_FeedbackStatement");
            DropTable("dbo.ef_Statement");
        }
        
        public override void Down()
        {
            // Recreates the tables without their rows; ef_Statement comes first so the later
            // foreign key has a target.
            CreateTable(
                "dbo.ef_Statement",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        HasBody = c.Boolean(nullable: false),
                        XOFF = c.Int(nullable: false),
                        Title = c.String(maxLength: 250),
                        Discriminator = c.String(maxLength: 50),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.ef_FeedbackStatement",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        XOFF = c.Int(nullable: false),
                        QuestionName = c.String(maxLength: 250),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateIndex("dbo.ef_FeedbackStatement", "Id");
            // Each ef_FeedbackStatement Id must then match an existing ef_Statement Id.
            AddForeignKey("dbo.ef_FeedbackStatement", "Id", "dbo.ef_Statement", "Id");
        }
    }
}
