/*
 * Adds a JobRoleGroup string column to dbo.JobRoles in Up and drops it when the migration is
 * reverted.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class jobRoleGroupNa : DbMigration
    {
        public override void Up()
        {
            // The column is capped at 75 characters, so longer values cannot be stored.
            AddColumn("dbo.JobRoles", "JobRoleGroup", c => c.String(maxLength: 75));
        }
        
        public override void Down()
        {
            DropColumn("dbo.JobRoles", "JobRoleGroup");
        }
    }
}
