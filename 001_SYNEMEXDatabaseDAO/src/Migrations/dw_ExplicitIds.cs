/*
 * Turns the implicit foreign-key columns of the two comment tables into explicitly named, required
 * columns: Author_Id, BlogPost_Id and Response_Id become AuthorId, BlogPostId and ResponseId, and
 * they lose their nullability. Up and Down each run four passes (indexes, renames, column types,
 * indexes), and Down undoes Up in mirror order. Entity Framework runs them through DbMigration,
 * paired with the metadata in the designer half of this partial class.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class dw_ExplicitIds : DbMigration
    {
        public override void Up()
        {
            // The indexes are addressed by their old column names, so they are dropped before the
            // renames and rebuilt under the new names once the columns are final.
            DropIndex("dbo.ef_dw_BlogPostComment", new[] { "Author_Id" });
            DropIndex("dbo.ef_dw_BlogPostComment", new[] { "BlogPost_Id" });
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponseComment", new[] { "Author_Id" });
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponseComment", new[] { "Response_Id" });
            RenameColumn(table: "dbo.ef_dw_BlogPostComment", name: "Author_Id", newName: "AuthorId");
            RenameColumn(table: "dbo.ef_dw_AllocatedAssessmentResponseComment", name: "Author_Id", newName: "AuthorId");
            RenameColumn(table: "dbo.ef_dw_BlogPostComment", name: "BlogPost_Id", newName: "BlogPostId");
            RenameColumn(table: "dbo.ef_dw_AllocatedAssessmentResponseComment", name: "Response_Id", newName: "ResponseId");
            // Setting nullable: false fails for any row whose column still holds NULL. Every
            // existing comment therefore needs an author and a post or response before Up runs.
            AlterColumn("dbo.ef_dw_BlogPostComment", "AuthorId", c => c.Guid(nullable: false));
            AlterColumn("dbo.ef_dw_BlogPostComment", "BlogPostId", c => c.Int(nullable: false));
            AlterColumn("dbo.ef_dw_AllocatedAssessmentResponseComment", "AuthorId", c => c.Guid(nullable: false));
            AlterColumn("dbo.ef_dw_AllocatedAssessmentResponseComment", "ResponseId", c => c.Int(nullable: false));
            CreateIndex("dbo.ef_dw_BlogPostComment", "BlogPostId");
            CreateIndex("dbo.ef_dw_BlogPostComment", "AuthorId");
            CreateIndex("dbo.ef_dw_AllocatedAssessmentResponseComment", "ResponseId");
            CreateIndex("dbo.ef_dw_AllocatedAssessmentResponseComment", "AuthorId");
        }
        
        public override void Down()
        {
            // Down drops the indexes on the new names first and makes the columns nullable again
            // while they still carry those names. Only then does it rename them back and index the
            // old names.
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponseComment", new[] { "AuthorId" });
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponseComment", new[] { "ResponseId" });
            DropIndex("dbo.ef_dw_BlogPostComment", new[] { "AuthorId" });
            DropIndex("dbo.ef_dw_BlogPostComment", new[] { "BlogPostId" });
            AlterColumn("dbo.ef_dw_AllocatedAssessmentResponseComment", "ResponseId", c => c.Int());
            AlterColumn("dbo.ef_dw_AllocatedAssessmentResponseComment", "AuthorId", c => c.Guid());
            AlterColumn("dbo.ef_dw_BlogPostComment", "BlogPostId", c => c.Int());
            AlterColumn("dbo.ef_dw_BlogPostComment", "AuthorId", c => c.Guid());
            RenameColumn(table: "dbo.ef_dw_AllocatedAssessmentResponseComment", name: "ResponseId", newName: "Response_Id");
            RenameColumn(table: "dbo.ef_dw_BlogPostComment", name: "BlogPostId", newName: "BlogPost_Id");
            RenameColumn(table: "dbo.ef_dw_AllocatedAssessmentResponseComment", name: "AuthorId", newName: "Author_Id");
            RenameColumn(table: "dbo.ef_dw_BlogPostComment", name: "AuthorId", newName: "Author_Id");
            CreateIndex("dbo.ef_dw_AllocatedAssessmentResponseComment", "Response_Id");
            CreateIndex("dbo.ef_dw_AllocatedAssessmentResponseComment", "Author_Id");
            CreateIndex("dbo.ef_dw_BlogPostComment", "BlogPost_Id");
            CreateIndex("dbo.ef_dw_BlogPostComment", "Author_Id");
        }
    }
}
