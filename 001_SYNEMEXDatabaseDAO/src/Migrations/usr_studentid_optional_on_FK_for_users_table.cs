/*
 * Makes dbo.ef_MentorResponses.StudentId nullable. Down makes it required again, which fails if
 * any row then holds a null StudentId.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class usr_studentid_optional_on_FK_for_users_table : DbMigration
    {
        public override void Up()
        {
            // The index is dropped before AlterColumn and rebuilt afterwards because SQL Server
            // will not alter a column that an index depends on.
            DropIndex("dbo.ef_MentorResponses", new[] { "StudentId" });
            AlterColumn("dbo.ef_MentorResponses", "StudentId", c => c.Guid());
            CreateIndex("dbo.ef_MentorResponses", "StudentId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.ef_MentorResponses", new[] { "StudentId" });
            AlterColumn("dbo.ef_MentorResponses", "StudentId", c => c.Guid(nullable: false));
            CreateIndex("dbo.ef_MentorResponses", "StudentId");
        }
    }
}
