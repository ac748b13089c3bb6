/*
 * Adds audit columns to Teams, and Down removes them in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Alter_Team_Model_AutoGenerateFields : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Teams", "LastModifiedBy", c => c.Guid(nullable: false));
            AddColumn("dbo.Teams", "CreatedBy", c => c.Guid(nullable: false));
            // DeletedOn and DeletedBy are nullable, so existing rows get NULL in them. The two
            // columns above are non-nullable Guids.
            AddColumn("dbo.Teams", "DeletedOn", c => c.DateTime());
            AddColumn("dbo.Teams", "DeletedBy", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Teams", "DeletedBy");
            DropColumn("dbo.Teams", "DeletedOn");
            DropColumn("dbo.Teams", "CreatedBy");
            DropColumn("dbo.Teams", "LastModifiedBy");
        }
    }
}
