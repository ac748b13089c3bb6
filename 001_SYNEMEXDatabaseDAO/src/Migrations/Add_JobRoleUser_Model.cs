/*
 * Creates a JobRoleUser table that pairs a job role id with a user id and records who created the
 * pairing and when. Down undoes Up by dropping the key, then the index, then the table.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_JobRoleUser_Model : DbMigration
    {
        public override void Up()
        {
            // Marking the Guid Id as identity makes the database generate it on insert. Only
            // JobRoleId gets a foreign key and an index, and that key has no cascade, so a job
            // role still referenced here cannot be deleted.
            CreateTable(
                "dbo.JobRoleUser",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        JobRoleId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        CreatedBy = c.Guid(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.JobRoles", t => t.JobRoleId)
                .Index(t => t.JobRoleId);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.JobRoleUser", "JobRoleId", "dbo.JobRoles");
            DropIndex("dbo.JobRoleUser", new[] { "JobRoleId" });
            DropTable("dbo.JobRoleUser");
        }
    }
}
