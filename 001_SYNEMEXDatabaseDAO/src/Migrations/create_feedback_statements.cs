/*
 * Entity Framework migration that creates the ef_FeedbackStatement table in Up and drops it in
 * Down, so Down undoes Up.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class create_feedback_statements : DbMigration
    {
        public override void Up()
        {
            // Timestamps are stored as strings, and DeletedAt allows 50 characters where the
            // others allow 250.
            CreateTable(
                "dbo.ef_FeedbackStatement",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Points = c.Int(nullable: false),
                        CreatedAt = c.String(maxLength: 250),
                        EditedAt = c.String(maxLength: 250),
                        DeletedAt = c.String(maxLength: 50),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Dropping the table also deletes every row stored in it.
            DropTable("dbo.ef_FeedbackStatement");
        }
    }
}
