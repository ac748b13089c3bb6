/*
 * Makes the same change for the blog post table: Author_Id is renamed AuthorId and made a required
 * Guid, with its index dropped before and rebuilt after.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class dw_ExplicitIds2 : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.ef_dw_BlogPost", new[] { "Author_Id" });
            RenameColumn(table: "dbo.ef_dw_BlogPost", name: "Author_Id", newName: "AuthorId");
            AlterColumn("dbo.ef_dw_BlogPost", "AuthorId", c => c.Guid(nullable: false));
            CreateIndex("dbo.ef_dw_BlogPost", "AuthorId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.ef_dw_BlogPost", new[] { "AuthorId" });
            // Down makes the column nullable before renaming it back, so this step still addresses
            // it as AuthorId.
            AlterColumn("dbo.ef_dw_BlogPost", "AuthorId", c => c.Guid());
            RenameColumn(table: "dbo.ef_dw_BlogPost", name: "AuthorId", newName: "Author_Id");
            CreateIndex("dbo.ef_dw_BlogPost", "Author_Id");
        }
    }
}
