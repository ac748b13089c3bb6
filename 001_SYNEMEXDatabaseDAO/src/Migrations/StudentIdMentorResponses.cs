/*
 * Adds a required Guid StudentId column to dbo.ef_MentorResponses, without an index or a foreign
 * key. Down drops it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class StudentIdMentorResponses : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_MentorResponses", "StudentId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_MentorResponses", "StudentId");
        }
    }
}
