/*
 * Creates dbo.ef_MentorResponses, a table whose rows pair a mentor user with an allocated response
 * id. Down removes it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class MentorResponsesTabl_create : DbMigration
    {
        public override void Up()
        {
            // The composite primary key lets a mentor hold a given AllocatedResponseId only once,
            // while one mentor can have many rows. MentorId also gets its own index to serve the
            // foreign key.
            CreateTable(
                "dbo.ef_MentorResponses",
                c => new
                    {
                        MentorId = c.Guid(nullable: false),
                        AllocatedResponseId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.MentorId, t.AllocatedResponseId })
                .ForeignKey("dbo.aspnet_Users", t => t.MentorId)
                .Index(t => t.MentorId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_MentorResponses", "MentorId", "dbo.aspnet_Users");
            DropIndex("dbo.ef_MentorResponses", new[] { "MentorId" });
            DropTable("dbo.ef_MentorResponses");
        }
    }
}
