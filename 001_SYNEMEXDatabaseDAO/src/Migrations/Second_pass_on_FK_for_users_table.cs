/*
 * Adds a required integer ResponseEmailTypes column to dbo.ef_MentorResponses, then indexes
 * StudentId and ties it to dbo.aspnet_Users.UserId. Down reverses each step.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Second_pass_on_FK_for_users_table : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_MentorResponses", "ResponseEmailTypes", c => c.Int(nullable: false));
            // StudentId must already exist here, because this migration does not add it.
            // StudentIdMentorResponses adds it.
            CreateIndex("dbo.ef_MentorResponses", "StudentId");
            AddForeignKey("dbo.ef_MentorResponses", "StudentId", "dbo.aspnet_Users", "UserId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_MentorResponses", "StudentId", "dbo.aspnet_Users");
            DropIndex("dbo.ef_MentorResponses", new[] { "StudentId" });
            DropColumn("dbo.ef_MentorResponses", "ResponseEmailTypes");
        }
    }
}
