/*
 * Entity Framework migration that replaces the single ef_MarkingAudit table with separate
 * question-level and response-level audit tables. Up creates the two new tables and then drops the
 * old one. Down reverses this by recreating the old table and dropping both new ones, so the two
 * methods must stay mirror images.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class responseMarkingAuditing : DbMigration
    {
        public override void Up()
        {
            // QuestionId and both status columns are nullable, while MarkerId is a required Guid.
            CreateTable(
                "dbo.ef_QuestionMarkingAudit",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        QuestionId = c.Guid(),
                        ExamSessionID = c.Int(nullable: false),
                        MarkerId = c.Guid(nullable: false),
                        Comment = c.String(),
                        QuestionMarkStatus = c.Int(),
                        ResponseMarkStatus = c.Int(),
                        MarkDateTime = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // MarkerId here is a nullable int, unlike the Guid in the question table; SearchTerm
            // exists only in this table.
            CreateTable(
                "dbo.ef_ResponseMarkAudit",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ExamSessionID = c.Int(nullable: false),
                        ResponseId = c.Guid(nullable: false),
                        MarkerId = c.Int(),
                        MarkerType = c.Int(),
                        QuestionMarkStatus = c.Int(),
                        ResponseMarkStatus = c.Int(),
                        SearchTerm = c.String(),
                        Comment = c.String(),
                        MarkDateTime = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // The old table is dropped only after both replacements are created.
            DropTable("dbo.ef_MarkingAudit");
        }
        
        public override void Down()
        {
            // This rebuilds the earlier schema, where MarkerId is a string and there are no status
            // columns.
            CreateTable(
                "dbo.ef_MarkingAudit",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ExamSessionID = c.Int(nullable: false),
                        ResponseId = c.Guid(nullable: false),
                        MarkerId = c.String(),
                        MarkerType = c.Int(),
                        Comment = c.String(),
                        MarkDateTime = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // The new tables are dropped in the reverse of the order Up created them.
            DropTable("dbo.ef_ResponseMarkAudit");
            DropTable("dbo.ef_QuestionMarkingAudit");
        }
    }
}
