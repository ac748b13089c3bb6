/*
 * Schema migration that adds a completion-target table linked to organisations, and removes it
 * again on Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddedCompletionTargetsModel : DbMigration
    {
        public override void Up()
        {
            // Id is a GUID marked as identity, so the database supplies it on insert. GroupId
            // points at dbo.ef_Organisation, not at a separate group table, and is indexed.
            // Percent is stored as a 16-bit short.
            CreateTable(
                "dbo.ef_CompletionTarget",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Name = c.Int(nullable: false),
                        GroupId = c.Guid(nullable: false),
                        Percent = c.Short(nullable: false),
                        CreatedBy = c.String(nullable: false, maxLength: 64),
                        RevisionReason = c.String(maxLength: 256),
                        UpdatedBy = c.String(nullable: false, maxLength: 64),
                        UpdateReason = c.String(maxLength: 256),
                        CreatedOn = c.DateTime(),
                        CreatedById = c.Guid(),
                        UpdatedOn = c.DateTime(),
                        UpdatedById = c.Guid(),
                        RevisedOn = c.DateTime(),
                        RevisedById = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.GroupId)
                .Index(t => t.GroupId);
            
        }
        
        public override void Down()
        {
            // Down reverses Up step by step: the foreign key first, then the index, then the
            // table.
            DropForeignKey("dbo.ef_CompletionTarget", "GroupId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_CompletionTarget", new[] { "GroupId" });
            DropTable("dbo.ef_CompletionTarget");
        }
    }
}
